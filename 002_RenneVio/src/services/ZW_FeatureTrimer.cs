/*
 * Trims a selected polyline to the part between two points on it, then refreshes the feature data.
 * Other entity types are left unchanged, but their data is still refreshed.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
  internal class ZW_FeatureTrimer : FeatureModificator
  {
    private Point3d _sp;
    private Point3d _ep;

    public ZW_FeatureTrimer(ObjectId selected, Transaction tr)
      : base(selected, tr)
    {
    }

    internal void Trim(Point3d sp, Point3d ep)
    {
      this._sp = sp;
      this._ep = ep;
      Entity entity = this.tr.GetObject(this.selected, OpenMode.ForWrite) as Entity;
      if (entity is Polyline)
        this.trim(entity as Polyline);
      this.evaluateData();
    }

    /// <summary>
    /// When start comes before end, the vertices strictly between them go. From 1.4 to 4.7 that
    /// removes 3 and then 2, highest first so lower indices stay valid. Otherwise the wrapped span
    /// is kept. From 4.2 to 1.5 on vertices 0 to 6, the tail 5 to 6 goes and then vertex 0, leaving
    /// old vertices 1 to 4.
    /// </summary>
    private void trim(Polyline poly)
    {
      double startParameter = poly.GetParameterAtPoint(this._sp);
      double endParameter = poly.GetParameterAtPoint(this._ep);
      int firstIndex;
      int index;
      if (startParameter < endParameter)
      {
        int lastIndex = (int) endParameter - 1;
        firstIndex = (int) startParameter + 1;
        for (int vertexAt = lastIndex; vertexAt >= firstIndex; --vertexAt)
          poly.RemoveVertexAt(vertexAt);
      }
      else
      {
        int tailStart = (int) startParameter + 1;
        int headEnd = (int) endParameter - 1;
        index = tailStart;
        // Removal at a fixed index works because each removal shifts the later vertices down to
        // it.
        while (index < poly.NumberOfVertices)
          poly.RemoveVertexAt(index);
        for (index = headEnd; index >= 0; --index)
          poly.RemoveVertexAt(index);
      }
    }
  }
}
