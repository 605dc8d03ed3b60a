/*
 * Adds vertices to the geometry of a selected map entity and then refreshes its feature data. A
 * polyline gets the new vertex directly. A block hands the point to one of its polylines through a
 * nested appender: for a slope, the nearer of the top and bottom lines, otherwise the boundary
 * taken from the block.
 */
using System;
using System.Collections.Generic;
using RenneVio.BDOT500;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
  internal class ZW_FeaturePointAppender : FeatureModificator
  {
    public ZW_FeaturePointAppender(ObjectId selected, Transaction tr)
      : base(selected, tr)
    {
    }

    /// <summary>
    /// Inserts every point without refreshing data, then refreshes once at the end.
    /// </summary>
    public ErrorStatus Append(List<Point3d> points)
    {
      points.ForEach((Action<Point3d>) (p => this.Insert(p)));
      this.evaluateData();
      return ErrorStatus.OK;
    }

    public ErrorStatus Append(Point3d point)
    {
      Entity @object = this.tr.GetObject(this.selected, OpenMode.ForWrite) as Entity;
      if (@object is Polyline)
      {
        Polyline plineToModify = @object as Polyline;
        // The vertex goes after the segment nearest to the point. A closest parameter of 1.3 gives
        // index 2, between old vertices 1 and 2, and exactly 2.0 also gives index 2.
        double parameterAt = plineToModify.GetParameterAtPoint(plineToModify.GetClosestPointTo(point, false));
        plineToModify.AddVertexAt((int) Math.Ceiling(parameterAt), point.As2D(), 0.0, 0.0, 0.0);
      }
      else if (@object is BlockReference)
        this.appendToBlock(@object as BlockReference, point);
      // Runs even for entity types that were left unchanged, and OK is returned in every case.
      this.evaluateData();
      return ErrorStatus.OK;
    }

    private void appendToBlock(BlockReference blockReference, Point3d point)
    {
      SlopeUpdater sloper = new SlopeUpdater(blockReference.ObjectId, this.tr);
      if (sloper.IsValid())
      {
        Polyline top = sloper.Top;
        Polyline bottom = sloper.Bottom;
        Point3d closestPointTo1 = top.GetClosestPointTo(point, false);
        Point3d closestPointTo2 = bottom.GetClosestPointTo(point, false);
        // Ties in distance go to the bottom line. The nested Append also refreshes that polyline's
        // data, and sloper.Update then rebuilds the slope from the edited lines.
        new ZW_FeaturePointAppender(point.DistanceTo(closestPointTo1) < point.DistanceTo(closestPointTo2) ? top.ObjectId : bottom.ObjectId, this.tr).Append(point);
        sloper.Update();
      }
      else
      {
        Polyline boundaryFromBlock = new GeometryProviderFromEntities().GetBoundaryFromBlock(blockReference, this.tr);
        new ZW_FeaturePointAppender(boundaryFromBlock.ObjectId, this.tr).Append(point);
      }
    }

    /// <summary>
    /// Uses the point's own parameter without projecting it first, and does not refresh feature
    /// data; Append(List) does that once for the batch.
    /// </summary>
    public ErrorStatus Insert(Point3d p)
    {
      Entity @object = this.tr.GetObject(this.selected, OpenMode.ForWrite) as Entity;
      if (@object is Polyline)
      {
        Polyline plineToModify = @object as Polyline;
        double parameterAt = plineToModify.GetParameterAtPoint(p);
        plineToModify.AddVertexAt((int) Math.Ceiling(parameterAt), p.As2D(), 0.0, 0.0, 0.0);
      }
      return ErrorStatus.OK;
    }
  }
}
