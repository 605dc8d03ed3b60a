/*
 * Base for edits applied to one selected map entity within a transaction the caller owns; nothing
 * here starts, commits or disposes it. After a subclass has changed the entity's shape,
 * evaluateData reads the entity's features back and recomputes their geometry from the drawing.
 * That geometry is written into each feature that carries one. Created reports a new entity and is
 * Null unless a subclass overrides it.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.BDOT500;
using RenneVio.model;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using IGeometrable = BDOT500.DataModel.IGeometrable;
namespace RenneVio.services
{
    public abstract class FeatureModificator
    {
        protected ObjectId selected;
        protected Transaction tr;
        /// <summary>
        /// Static, so one provider is shared by every modificator instance.
        /// </summary>
        protected static GeometryProviderFromEntities geometryProvider = new GeometryProviderFromEntities();

        public virtual ObjectId Created => ObjectId.Null;

        public FeatureModificator(ObjectId selected, Transaction tr)
        {
            this.selected = selected;
            this.tr = tr;
        }

        /// <summary>
        /// Only features implementing IGeometrable are touched; others keep their stored data.
        /// Entities flagged by DeSlopeMarker get slope geometry and all others get their boundary,
        /// and the marker is checked again for each geometric feature.
        /// </summary>
        protected void evaluateData()
        {
            Entity entity = tr.GetObject(this.selected, OpenMode.ForRead) as Entity;
            ZW_Feature zwFeature = new ZW_Feature(entity, tr);
            foreach (FeatureBase feature in zwFeature.Features)
            {
                if (feature is IGeometrable)
                {
                    GeometryBase geometry;
                    if (new DeSlopeMarker().IsMarked(entity.ObjectId, tr))
                        geometry = FeatureModificator.geometryProvider.Slope(entity, tr);
                    else
                        geometry = FeatureModificator.geometryProvider.Boundary(entity, tr);
                    // A feature held as a multi-surface (buildings) stays one: its serializer writes
                    // nothing else.
                    if ((feature as IGeometrable).geometria is global::BDOT500.DataModel.Geometry.MultiSurface && geometry is global::BDOT500.DataModel.Geometry.Surface surface)
                        geometry = FeatureModificator.geometryProvider.MultiSurface(surface);
                    (feature as IGeometrable).geometria = geometry;
                    // Writes the feature back onto the entity, replacing the stored copy.
                    zwFeature.Update(feature);
                }
            }
        }
    }
}
