/*
 * Draws a SUKN graphic presentation, always as the DeSukn outline whatever the geometry. A label
 * becomes a SUKN description that takes its position, justification and rotation from the label,
 * with fixed text "P".
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class SUKN_PG_drawer : SUKx_PG_drawer
    {
        public SUKN_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) 
            : base(feature, tr, "SUKN", refFinder)
        {
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            // Unlike the SUKM, SUKS and SUKU drawers, this one has no point-symbol branch.
            return new DeSukn(prezentacja);
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return new DeSukn_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = new FixedText("P"),
            };
        }
    }
}
