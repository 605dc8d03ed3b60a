/*
 * Draws an OTWP graphic presentation. The geometry is styled with DeOtwp. Each label record
 * becomes an OTWP description placed, justified and rotated from that record, and its text is the
 * water feature's nazwaWlasna.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using Point = BDOT500.DataModel.Geometry.Point;

namespace RenneVio.BDOT500
{
    internal class OTWP_PG_drawer : OTWx_PG_drawer
    {
        public OTWP_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
            : base(feature, tr, "OTWP", refFinder)
        { }

        /// <summary>
        /// When wody is null the text falls back to an empty string, so a presentation with no
        /// water feature gets blank labels.
        /// </summary>
        protected virtual RenneVio.services.TextProvider content => new FixedText(wody != null ? wody.nazwaWlasna : "");

        /// <summary>
        /// Each call builds a new description from the record's position, justyfikacja and
        /// katObrotu, and passes Tr to it.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return new DeOtwp_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content
            };
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtwp(prezentacja);
        }
    }
}
