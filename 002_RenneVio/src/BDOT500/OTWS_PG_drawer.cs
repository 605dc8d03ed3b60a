/*
 * Draws an OTWS graphic presentation. The geometry is styled with DeOtws. Each label record
 * becomes an OTWS description placed, justified and rotated from that record, and its text is the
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
    internal class OTWS_PG_drawer : OTWx_PG_drawer
    {
        public OTWS_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
            : base(feature, tr, "OTWS", refFinder)
        { }

        /// <summary>
        /// When wody is null the text is an empty string, so a missing water feature gives a blank
        /// label.
        /// </summary>
        protected virtual TextProvider content => new FixedText(wody != null ? wody.nazwaWlasna : "");

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // content is evaluated twice, once for the constructor and once for Content, which
            // creates two FixedText objects with the same text.
            return new DeOtws_Description(content, Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content
            };
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtws(prezentacja);
        }
    }
}
