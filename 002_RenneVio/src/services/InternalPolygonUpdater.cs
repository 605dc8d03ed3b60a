/*
 * Recomputes an inner polyline that lies inside an outer one and copies the result onto the
 * existing inner polyline. The offset is the current distance from the old inner start point to
 * the outer outline. Update runs DeInternalPoligon with that offset. Its DecorationComplete
 * handler copies the new vertices into the old polyline and erases the temporary one.
 */
using System;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

using ZWLibrary;

namespace RenneVio.services
{
    internal class InternalPolygonUpdater
    {
        private Transaction tr;
        private Polyline external;
        private Polyline oldInternal;

        public InternalPolygonUpdater(Polyline external, Polyline oldInternal,Transaction tr)
        {
            this.external = external;
            this.oldInternal = oldInternal;
            this.tr = tr;
        }

        public void Update()
        {            
            DeInternalPoligon inner = new DeInternalPoligon(offset, external.BlockId);                        
            // The handler must be attached before Decorate so that it receives the completed
            // polygon.
            inner.DecorationComplete += redrawInternal;
            inner.Decorate(external, ref tr);
        }

        private void redrawInternal(object sender, EventArgs e)
        {
            Polyline pol = (e as EntityEventArgs).entity as Polyline;
            if (pol == null) return;
            // Existing vertices are moved and extra ones are appended with zero bulge and width.
            // For example, if the new polygon has 5 vertices and the old one has 3, vertices 0–2
            // are set and 3–4 are added.
            for (int v = 0; v < pol.NumberOfVertices; v++)
            {
                if (v < oldInternal.NumberOfVertices)
                oldInternal.SetPointAt(v, pol.GetPoint2dAt(v));
                else
                    oldInternal.AddVertexAt(v, pol.GetPoint2dAt(v), 0, 0, 0);
            }
            // Surplus vertices are removed from the end backwards, so indices stay valid. With 7
            // old vertices and 5 new ones, vertices 6 and then 5 are removed.
            for (int v = oldInternal.NumberOfVertices - 1; v >= pol.NumberOfVertices; v--)
                oldInternal.RemoveVertexAt(v);
            pol.Erase();
            
        }

        double offset { get
            {
                Point3d pnt = oldInternal.StartPoint;
                // The offset is measured from the old inner polygon's start point to the nearest
                // point on the outer outline, without extending it.
                return external.GetClosestPointTo(pnt, false).DistanceTo(pnt);
            } }
    }

}
