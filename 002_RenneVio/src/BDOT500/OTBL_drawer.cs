/*
 * Draws OTBL building blocks. DeOtbl is a DeBDOT500Poligon tagged "OTBL" with line weight 18 and a
 * linetype path, and its data carries the lowest and highest storey numbers. OTBL_drawer formats
 * an OT_BlokBudynku. OTBL_PG_drawer formats a PrezentacjaGraficzna and labels it with that storey
 * range as text.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeOtbl : DeBDOT500Poligon
    {
        /// <summary>
        /// Without a feature, the data is a new DeDataOTBuB of kind lacznik tagged "OTBL".
        /// </summary>
        public DeOtbl(string linpath) : this(linpath, new DeDataOTBuB(global::BDOT500.DataModel.OT_RodzajBloku.lacznik,"OTBL")) { }

        public DeOtbl(string linpath,DeData data) : base("OTBL", linpath, (LineWeight)18,data) { }

        public DeOtbl(string linpath,global::BDOT500.DataModel.OT_BlokBudynku feature) : this(linpath,new DeDataFixedOTBx(feature, "OTBL")) { }

        public DeOtbl(string linpath,global::BDOT500.DataModel.PrezentacjaGraficzna feature) : this(linpath,new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTBL")) { }

        /// <summary>
        /// Writes both storey numbers into data. If data is not a DeDataOTBuB, the as-cast gives
        /// null and the assignment throws NullReferenceException.
        /// </summary>
        public void SetLevels(int level1,int level2)
        {
            (data as DeDataOTBuB).numerNajnizszejKondygnacji = level1;
            (data as DeDataOTBuB).numerNajwyzszejKondygnacji = level2;
        }

    }

    class DeOtbl_Etykieta : DeBDOT500Description
    {
        public DeOtbl_Etykieta(TextProvider text) : base(2, text, new DeDataLabel_OT("OTBL"), "OTBL") { }

        /// <summary>
        /// This form stores the given transaction and backs the label with a DeNullDataLabel
        /// instead of DeDataLabel_OT.
        /// </summary>
        public DeOtbl_Etykieta(string SymbolPath,TextProvider text, Transaction tr) : base(2, text, new DeNullDataLabel(), "OTBL")
        {
            this.tr = tr;
        }
    }

    class OTBL_drawer : OTBx_Linear_drawer
    {
        public OTBL_drawer(global::BDOT500.DataModel.OT_BlokBudynku feature, ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : base(feature,tr) { }
        protected override Decorator format
        {
            get
            {
                return new DeOtbl(PlugInApplication.Appdata.LinetypesPath,bn as global::BDOT500.DataModel.OT_BlokBudynku);
            }
        }

    }

    class OTBL_PG_drawer : OTBx_PG_drawer
    {
        /// <summary>
        /// Joins blok's lowest and highest storey numbers with a slash; for example, 1 and 4 give
        /// "1/4". Each read builds a new FixedText.
        /// </summary>
        TextProvider content { get { return new FixedText(blok.numerNajnizszejKondygnacji.ToString()+"/"+blok.numerNajwyzszejKondygnacji.ToString()); } }

        public OTBL_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder) : base(feature,tr,"OTBL",refFinder) { }
        protected override Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            return new DeOtbl(PlugInApplication.Appdata.LinetypesPath, prezentacja);
        }

        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
        {
            // The OTBL template path is passed first; position, justification and rotation come
            // from the Etykieta.
            return new DeOtbl_Etykieta(PlugInApplication.pointsRepo.TemplatePath("OTBL"),content,Tr) { Position = Position(etykieta), Justification = new JustificationProvider(etykieta.justyfikacja), Rotation = new RotationProvider(etykieta.katObrotu),Content = content };
        }
    }
}
