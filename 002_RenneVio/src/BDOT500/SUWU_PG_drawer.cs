/*
 * Draws SUWU presentations. formatof picks DeSuwuPunkt for a Point and DeSuwu for any other
 * geometry. Labels become DeSuwu_Description with the text "w" and no data, and a GeometryDrawn
 * handler recolours whatever was drawn.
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
    class SUWU_PG_drawer : SUWx_PG_drawer
    {
        public SUWU_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : 
            base(feature, tr, "SUWU", refFinder)
        {
            // The handler is subscribed once per drawer, so every GeometryDrawn it raises
            // recolours the reported entities.
            GeometryDrawn += SetItemColor;
        }

        private void SetItemColor(object sender, GeometryEventArgs e)
        {
            // Creates a fresh DeSUWxColor for each entity and passes e.tr by reference, as
            // Decorate requires.
            e.entities.ForEach(ex => new DeSUWxColor().Decorate(ex, ref e.tr));
        }
        
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => 
            new DeSuwu_Description(new DeNullDataLabel(), Tr) 
        {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = new FixedText("w")
        };

        protected override Decorator formatof(GeometryBase geom)
        {
            if (geom is Point) return new DeSuwuPunkt(prezentacja);
            else return new DeSuwu(prezentacja);
        }
    }
}
