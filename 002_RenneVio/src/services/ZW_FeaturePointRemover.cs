/*
 * Deletes the vertex nearest to a picked point from a selected map entity, then refreshes its
 * feature data. Blocks route the removal through a nested remover, as in ZW_FeaturePointAppender:
 * the nearer of a slope's two lines, or the block's boundary.
 */
using System;
using RenneVio.BDOT500;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
  internal class ZW_FeaturePointRemover : FeatureModificator
  {
    public ZW_FeaturePointRemover(ObjectId selected, Transaction tr)
      : base(selected, tr)
    {
    }

    public ErrorStatus Remove(Point3d point)
    {
      Entity @object = this.tr.GetObject(this.selected, OpenMode.ForWrite) as Entity;
      if (@object is Polyline)
      {
        Polyline plineToModify = @object as Polyline;
        // Rounding picks the nearest vertex: 2.4 removes vertex 2 and 2.6 removes vertex 3. The
        // modulo maps the end of a closed polyline back to vertex 0, so with 4 vertices a
        // parameter of 3.7 rounds to 4 and removes vertex 0.
        plineToModify.RemoveVertexAt((int) Math.Round(plineToModify.GetParameterAtPoint(plineToModify.GetClosestPointTo(point, false))) % plineToModify.NumberOfVertices);
      }
      else if (@object is BlockReference)
        this.removeFromBlock(@object as BlockReference, point);
      this.evaluateData();
      return ErrorStatus.OK;
    }

    private void removeFromBlock(BlockReference blockReference, Point3d point)
    {
      SlopeUpdater sloper = new SlopeUpdater(blockReference.ObjectId, this.tr);
      if (sloper.IsValid())
      {
        Polyline top = sloper.Top;
        Polyline bottom = sloper.Bottom;
        Point3d closestPointTo1 = top.GetClosestPointTo(point, false);
        Point3d closestPointTo2 = bottom.GetClosestPointTo(point, false);
        // Ties go to the bottom line, and sloper.Update rebuilds the slope once the line has
        // changed.
        new ZW_FeaturePointRemover(point.DistanceTo(closestPointTo1) < point.DistanceTo(closestPointTo2) ? top.ObjectId : bottom.ObjectId, this.tr).Remove(point);
        sloper.Update();
      }
      else
      {
        Polyline boundaryFromBlock = new GeometryProviderFromEntities().GetBoundaryFromBlock(blockReference, this.tr);
        new ZW_FeaturePointRemover(boundaryFromBlock.ObjectId, this.tr).Remove(point);
      }
    }
  }
}
