/*
 * Draws OTBD features in two ways. OTBD_drawer formats an OT_ObiektTrwaleZwiazanyZBudynkami with a
 * DeOtbd decorator. OTBD_PG_drawer formats a PrezentacjaGraficzna with DeOtbd and adds one
 * fixed-text label for each Etykieta.
 */
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class OTBD_drawer : OTBx_Linear_drawer_OTZwB
    {
        public OTBD_drawer(global::BDOT500.DataModel.OT_ObiektTrwaleZwiazanyZBudynkami feature,ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : base(feature,tr) { }

        protected override Decorator format
        {
            get
            {
                // bn goes through an as-cast, so a bn of any other type reaches DeOtbd as null.
                return new DeOtbd(bn as global::BDOT500.DataModel.OT_ObiektTrwaleZwiazanyZBudynkami);
            }
        }

    }

    class OTBD_PG_drawer : OTZwx_PG_drawer
    {
        /// <summary>
        /// Each read builds a new FixedText, so the label constructor and the Content setter get
        /// separate instances that hold the same "n".
        /// </summary>
        TextProvider content { get { return new FixedText("n"); } }

        public OTBD_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature,ZwSoft.ZwCAD.DatabaseServices.Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder) : base(feature, tr,"OTBD", refFinder) { }

        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
        {
            // Position, justification and rotation all come from the Etykieta, and the label uses
            // the drawer's transaction Tr.
            return new DeOtbd_Etykieta(content,Tr) { Position = Position(etykieta), Justification = new JustificationProvider(etykieta.justyfikacja), Rotation = new RotationProvider(etykieta.katObrotu),Content=content };
        }

        protected override Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            return new DeOtbd(prezentacja);
        }
    }
}
