/*
 * Draws SUWR presentations. formatof ignores the geometry kind and always returns DeSuwr. Each
 * Etykieta becomes a DeSuwr_Description with the text "H", placed, justified and rotated by the
 * label's own values.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class SUWR_PG_drawer : SUWx_PG_drawer
    {

        public SUWR_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : 
            base(feature, tr, "SUWR", refFinder)
        {
        }
        
        /// <summary>
        /// Content repeats the "H" that the Transaction constructor already fixes.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => new DeSuwr_Description(Tr)
        {
            Position = Position(etykieta),
            Justification = new JustificationProvider(etykieta.justyfikacja),
            Rotation = new RotationProvider(etykieta.katObrotu),
            Content = new FixedText("H")
        };

        protected override Decorator formatof(GeometryBase geom) => new DeSuwr(prezentacja);
    }
}
