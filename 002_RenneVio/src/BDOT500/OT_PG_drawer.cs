/*
 * Base for drawers of OT_PrezentacjaGraficzna, which passes the feature, transaction, kod and
 * optional finder on to Complex_PG_drawer. It supplies no format decorator, and define sets a
 * label decorator's position, justification and rotation from an Etykieta.
 */
namespace RenneVio.BDOT500
{
    using global::BDOT500.DataModel;
    using global::BDOT500.Services;
    using global::BDOT500.Services.FeaturesProviders;
    using RenneVio.Decorators;
    using RenneVio.services;
    using RenneVio.services.Drawers;
    using ZwSoft.ZwCAD.DatabaseServices;

    abstract class OT_PG_drawer : Complex_PG_drawer
    {
        /// <summary>
        /// A feature that is not an OT_PrezentacjaGraficzna reaches the base as null because of the
        /// as cast.
        /// </summary>
        protected OT_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null) : 
            base(feature as OT_PrezentacjaGraficzna, tr, kod, refFinder)
        {

        }

        override protected Decorator format
        {
            get
            {
                return null;
            }
        }

        protected void define(DeMTextEtykieta desc, Etykieta etykieta)
        {
            desc.Position = Position(etykieta);
            desc.Justification = new JustificationProvider(etykieta.justyfikacja);
            desc.Rotation = new RotationProvider(etykieta.katObrotu);
        }

    }
}
