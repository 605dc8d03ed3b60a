/*
 * Common base for feature drawers. It keeps the feature being drawn and exposes the count of drawn
 * entities. Constructing a drawer also resets the shared EPSG code in CoordinatesUnificator from
 * the feature's geometry, so it changes how every later coordinate conversion swaps axes.
 */
using System;
using RenneVio.Decorators;
using ZWLibrary;

using BDOT500.DataModel;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.Services;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.services.CRC;
using IGeometrable = BDOT500.DataModel.IGeometrable;



namespace RenneVio.services.Drawers
{
    public abstract class FeatureDrawer : Drawable
    {
        protected FeatureBase bn;
        protected abstract Decorator format { get; }

        protected FeatureDrawer(FeatureBase feature, Transaction tr):base(tr)
        {
            bn = feature;
            var target = feature as IGeometrable;
            // Features without geometry leave the previous global EPSG in place.
            if (target != null && target.geometria != null)
                CoordinatesUnificator.SetEPSG(target.geometria.srs);
        }

        public override int ItemsCount()
        {
            // Counts the entity ids collected in Drawn, including those that derived drawers
            // append from sub-drawers.
            return Drawn.Count;
        }

        /// <summary>
        /// Empty hook that derived drawers may override.
        /// </summary>
        public virtual void PGFound(PrezentacjaGraficzna pg)
        {

        }
        public FeatureBase Feature { get { return bn; } }
        /// <summary>
        /// A public delegate field, not an event, so any holder can assign or invoke it.
        /// </summary>
        public EventHandler<GeometryEventArgs> GeometryDrawn;
    }
}
