/*
 * Draws OTBP building blocks as DeBDOT500Poligon outlines tagged "OTBP" with line weight 18 and a
 * linetype path, labelled with the lowest storey number. OTBP_drawer formats an OT_BlokBudynku,
 * and OTBP_PG_drawer formats a PrezentacjaGraficzna. The DeOtbp_Etykieta constructors differ only
 * in which DeDataLabel backs the label and whether a transaction is stored.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeOtbp : DeBDOT500Poligon
    {
        /// <summary>
        /// Without a feature, the data is a new DeDataOTBuB of kind kondygnacjePodziemne tagged
        /// "OTBP".
        /// </summary>
        public DeOtbp(string linpath) : this(linpath, new DeDataOTBuB(global::BDOT500.DataModel.OT_RodzajBloku.kondygnacjePodziemne,"OTBP")) { }

        public DeOtbp(string linpath,DeData data) : base("OTBP", linpath, (LineWeight)18,data) { }

        public DeOtbp(string linpath,global::BDOT500.DataModel.OT_BlokBudynku feature) : this(linpath, new DeDataFixedOTBx(feature, "OTBP")) { }

        public DeOtbp(string linpath,global::BDOT500.DataModel.PrezentacjaGraficzna feature) : this(linpath,new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTBP")) { }

        /// <summary>
        /// Sets only the lowest storey number. Data that is not a DeDataOTBuB becomes null through
        /// the as-cast, and the assignment throws.
        /// </summary>
        public void SetUndergroundLevel(int level)
        {
            (data as DeDataOTBuB).numerNajnizszejKondygnacji = level;
        }
    }

    class DeOtbp_Etykieta : DeBDOT500Description
    {
        /// <summary>
        /// This form uses DeDataLabel_OT and stores no transaction; every form adds color.
        /// </summary>
        public DeOtbp_Etykieta(TextProvider text) : base(2, text, new DeDataLabel_OT("OTBP"), "OTBP") { Add(new DeBDOT500Color()); }
        public DeOtbp_Etykieta(TextProvider text,global::BDOT500.DataModel.PrezentacjaGraficzna feature,Transaction tr) : this(text,new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTBP"),tr) { }
        public DeOtbp_Etykieta(TextProvider text,DeDataLabel data,Transaction tr) : base(2, text, data, "OTBP")
        {
            this.tr = tr;
            Add(new DeBDOT500Color());
        }

        /// <summary>
        /// Used by OTBP_PG_drawer. The label is backed by a DeNullDataLabel, not by the
        /// presentation's data.
        /// </summary>
        public DeOtbp_Etykieta(TextProvider text,Transaction tr) : this(text,new DeNullDataLabel(),tr) { }
    }

    class OTBP_drawer : OTBx_Linear_drawer
    {
        public OTBP_drawer(global::BDOT500.DataModel.OT_BlokBudynku feature, ZwSoft.ZwCAD.DatabaseServices.Transaction tr) :base(feature,tr) { }
        protected override Decorator format
        {
            get
            {
                return new DeOtbp(PlugInApplication.Appdata.LinetypesPath,bn as global::BDOT500.DataModel.OT_BlokBudynku);
            }
        }

    }

    class OTBP_PG_drawer : OTBx_PG_drawer
    {
        /// <summary>
        /// For example, a lowest storey number of -2 gives the text "-2"; each read builds a new
        /// FixedText.
        /// </summary>
        TextProvider content { get { return new FixedText(blok.numerNajnizszejKondygnacji.ToString()); } }

        public OTBP_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature,Transaction tr,global::BDOT500.Services.FeatureDataProvider refFinder) : base(feature,tr,"OTBP",refFinder) { }
        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
        {
            // Position, justification and rotation come from the Etykieta, and the label uses the
            // drawer's transaction Tr.
            return new DeOtbp_Etykieta(content,Tr) { Position = Position(etykieta), Justification = new JustificationProvider(etykieta.justyfikacja), Rotation = new RotationProvider(etykieta.katObrotu),Content=content };
        }

        protected override Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            return new DeOtbp(PlugInApplication.Appdata.LinetypesPath, prezentacja);
        }
    }
}
