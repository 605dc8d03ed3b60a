/*
 * Draws OTBR objects as DeBDOT500Poligon outlines with line weight 18, defaulting to kind rampa.
 * On presentations, each one gets a DeBDOT500Description label reading "rmp", built with 1.5 where
 * the storey labels use 2. OTBR_drawer formats an OT_ObiektTrwaleZwiazanyZBudynkami.
 * OTBR_PG_drawer formats a PrezentacjaGraficzna and adds one label for each Etykieta.
 */
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeOtbr : DeBDOT500Poligon
    {
        /// <summary>
        /// Without a feature, the data is a new DeDataOTZwB of kind rampa tagged "OTBR".
        /// </summary>
        public DeOtbr() : this(new DeDataOTZwB(global::BDOT500.DataModel.OT_RodzajObiektuZwiazanegoZBudynkiem.rampa,"OTBR")) { }

        public DeOtbr(DeData data) : base((LineWeight)18, "OTBR", data) { }

        public DeOtbr(global::BDOT500.DataModel.OT_ObiektTrwaleZwiazanyZBudynkami feature) : this(new DeDataFixedOTBx_ZwB(feature, "OTBR")) { }

        public DeOtbr(global::BDOT500.DataModel.PrezentacjaGraficzna feature) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTBR")) { }
    }

    class DeOtbr_Description : DeBDOT500Description
    {
        public DeOtbr_Description(TextProvider txt) : base(1.5, txt, new DeDataLabel_OT("OTBR"), "OTBR") { }

        /// <summary>
        /// This form takes its label data from the presentation through
        /// DeDataFixed_OT_PrezentacjaGraficzna and stores the transaction. The one-argument form
        /// uses DeDataLabel_OT and stores none.
        /// </summary>
        public DeOtbr_Description(string SymbolPath,TextProvider text,global::BDOT500.DataModel.PrezentacjaGraficzna feature,Transaction tr) : base(1.5, text, new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTBR"), "OTBR")
        {
            this.tr = tr;
        }
    }

    class OTBR_drawer : OTBx_Linear_drawer_OTZwB
    {
        public OTBR_drawer(global::BDOT500.DataModel.OT_ObiektTrwaleZwiazanyZBudynkami feature,ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : base(feature,tr) { }
        protected override Decorator format
        {
            get
            {
                return new DeOtbr(bn as global::BDOT500.DataModel.OT_ObiektTrwaleZwiazanyZBudynkami);
            }
        }

    }

    class OTBR_PG_drawer : OTZwx_PG_drawer
    {
        /// <summary>
        /// Each read builds a new FixedText holding "rmp", and createSubDrawer reads it twice.
        /// </summary>
        TextProvider content { get { return new FixedText("rmp"); } }

        public OTBR_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature,Transaction tr,global::BDOT500.Services.FeatureDataProvider refFinder) : base(feature,tr,"OTBR",refFinder) { }

        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
        {
            // The template path for "OTBR" is passed as SymbolPath; position, justification and
            // rotation come from the Etykieta.
            return new DeOtbr_Description(PlugInApplication.pointsRepo.TemplatePath("OTBR"),content,prezentacja,Tr) { Position = Position(etykieta), Justification = new JustificationProvider(etykieta.justyfikacja), Rotation = new RotationProvider(etykieta.katObrotu),Content = content };
        }

        protected override Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            return new DeOtbr(prezentacja);
        }
    }
}
