/*
 * Abstract base for drawers of EGiB graphic presentations. It adds a helper that copies a label's
 * position, justification and rotation onto a multiline text decorator.
 */
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

using BDOT500;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel;
using RenneVio.Decorators;

using RenneVio.BDOT500;
using RenneVio.services.BDOT500;
using BDOT500.Services;

namespace RenneVio.services.Drawers
{
    abstract class EGB_PG_drawer : Complex_PG_drawer
    {
        protected override Decorator format { get { return null; } }
        /// <summary>
        /// The feature is cast with 'as', so a non-EGB presentation reaches the base as null.
        /// </summary>
        protected EGB_PG_drawer(FeatureBase feature, Transaction tr, string kod, FeatureDataProvider refFinder = null) : base(feature as EGB_PrezentacjaGraficzna, tr, kod, refFinder) { }
        protected void define(DeMTextEtykieta desc, Etykieta etykieta)
        {
            // Position gives null when the label geometry is not a point.
            desc.Position = Position(etykieta);
            desc.Justification = new JustificationProvider(etykieta.justyfikacja);
            desc.Rotation = new RotationProvider(etykieta.katObrotu);
        }
    }
}
