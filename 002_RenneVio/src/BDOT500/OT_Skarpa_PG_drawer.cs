/*
 * Base drawer for a PrezentacjaGraficzna. It decorates the drawing as a whole with a fresh
 * DeDataFixed_OT_PrezentacjaGraficzna and applies Itemformat to each entity the base class reports
 * through EntityDrawn. It creates no label sub-drawers, because createSubDrawer returns null.
 */
namespace RenneVio.BDOT500
{
    using global::BDOT500.DataModel;
    using RenneVio.Decorators;
    using RenneVio.services;
    using RenneVio.services.Drawers;
    using ZwSoft.ZwCAD.DatabaseServices;
    using ZwSoft.ZwCAD.Runtime;
    using ZWLibrary;

    abstract class OT_Skarpa_PG_drawer : Complex_PG_drawer
    {
        protected Decorator Itemformat;

        public OT_Skarpa_PG_drawer(PrezentacjaGraficzna pg, 
            Transaction tr, 
            string kod, 
            global::BDOT500.Services.FeaturesProviders.ReferencedFinderById featureFinder): base (pg, tr, kod, featureFinder)
        {
            // Subscribing in the constructor sends every entity drawn afterwards to OnEntityDrawn,
            // so Itemformat must be assigned before drawing starts.
            EntityDrawn += OnEntityDrawn;
        }

        protected override Decorator format
        {
            get
            {
                return new DeDataFixed_OT_PrezentacjaGraficzna(prezentacja, Kod);
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        private void OnEntityDrawn(object sender, EntityEventArgs e)
        {
            Itemformat.Decorate(e.entity, ref e.tr);
        }
    }
}
