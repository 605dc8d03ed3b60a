/*
 * Draws OTBN building blocks as DeBDOT500Poligon outlines tagged "OTBN" with line weight 18, with
 * a label that shows the highest storey number. OTBN_drawer and OTBN_PG_drawer both format the
 * OT_BlokBudynku taken from bn. The PG drawer also builds one label for each Etykieta, and that
 * label's data comes from the PrezentacjaGraficzna.
 */
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeOtbn : DeBDOT500Poligon
    {
        /// <summary>
        /// Without a feature, the data is a new DeDataOTBuB of kind kondygnacjeNadziemne tagged
        /// "OTBN".
        /// </summary>
        public DeOtbn() : base((ZwSoft.ZwCAD.DatabaseServices.LineWeight)18, "OTBN", new DeDataOTBuB(global::BDOT500.DataModel.OT_RodzajBloku.kondygnacjeNadziemne,"OTBN")) { }

        public DeOtbn(global::BDOT500.DataModel.OT_BlokBudynku feature) : base((ZwSoft.ZwCAD.DatabaseServices.LineWeight)18, "OTBN", new DeDataFixedOTBx(feature, "OTBN")) { }

        /// <summary>
        /// Sets only the highest storey number. As with any as-cast, data that is not a DeDataOTBuB
        /// becomes null here and the assignment throws.
        /// </summary>
        public void SetAboveGroundLevel(int level)
        {
            (data as DeDataOTBuB).numerNajwyzszejKondygnacji = level;
        }
    }


    class DeOtbn_Etykieta : DeBDOT500Description
    {
        /// <summary>
        /// This form takes its label data from DeDataLabel_OT and adds both color and
        /// DeTextSize(2). The form below adds only color and stores a transaction.
        /// </summary>
        public DeOtbn_Etykieta(string SymbolPath,TextProvider text) : base(2, text, new DeDataLabel_OT("OTBN"), "OTBN")
        {
            Add(new DeBDOT500Color());       
            Add(new DeTextSize(2));
        }

        public DeOtbn_Etykieta(string SymbolPath,TextProvider text,global::BDOT500.DataModel.PrezentacjaGraficzna feature,ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : base(2, text, new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTBN"), "OTBN")
        {
            this.tr = tr;
            Add(new DeBDOT500Color());
        }
    }

    class OTBN_drawer : OTBx_Linear_drawer
    {
        public OTBN_drawer(global::BDOT500.DataModel.OT_BlokBudynku feature, ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : base(feature,tr) { }
        protected override Decorator format
        {
            get
            {
                return new DeOtbn(bn as global::BDOT500.DataModel.OT_BlokBudynku);
            }
        }

    }

    class OTBN_PG_drawer : OTBx_PG_drawer
    {
        /// <summary>
        /// For example, a highest storey number of 5 gives the text "5"; each read builds a new
        /// FixedText.
        /// </summary>
        TextProvider content { get { return new FixedText(blok.numerNajwyzszejKondygnacji.ToString()); } }

        public OTBN_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature,ZwSoft.ZwCAD.DatabaseServices.Transaction tr,global::BDOT500.Services.FeatureDataProvider refFinder) : base(feature,tr,"OTBN",refFinder) { }

        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
        {
            return new DeOtbn_Etykieta(PlugInApplication.pointsRepo.TemplatePath("OTBN"),content,prezentacja,Tr) { Position = Position(etykieta), Justification = new JustificationProvider(etykieta.justyfikacja), Rotation = new RotationProvider(etykieta.katObrotu),Content = content };
        }

        protected override Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            // Formats from bn cast to OT_BlokBudynku, the same expression that OTBN_drawer.format
            // uses, not from prezentacja.
            return new DeOtbn(bn as global::BDOT500.DataModel.OT_BlokBudynku);
        }
    }
}
