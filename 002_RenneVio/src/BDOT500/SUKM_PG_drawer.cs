/*
 * Draws a SUKM graphic presentation. Point geometry gets the repository symbol decorator and any
 * other geometry gets the outline decorator. Each label becomes a SUKM description that takes its
 * position, justification and rotation from the label, with fixed text "kl".
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class SUKM_PG_drawer : SUKx_PG_drawer
    {
        public SUKM_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) 
            : base(feature, tr, "SUKM", refFinder)
        {
        }
        protected override Decorator formatof(GeometryBase geom)
        {
            // Only Point geometry selects the symbol. Surfaces and lines both fall through to
            // DeSukm.
            if (geom is Point)
            {
                return new DeSukmPunkt(prezentacja);
            }
            return new DeSukm(prezentacja);
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return new DeSukm_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = new FixedText("kl"),
            };
        }
    }
}
