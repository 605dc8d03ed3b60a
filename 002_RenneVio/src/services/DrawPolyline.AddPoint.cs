using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.services
{
    partial class DrawPolyline
    {
        /// <summary>
        /// The first point creates the polyline; every later point becomes a new vertex at
        /// getPositionToInsertPoint. Each point is committed at once, so the line grows on screen
        /// while the user picks.
        /// </summary>
        protected void addPoint(Point3d px)
        {
            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                if (_result.IsNull)
                {
                    createPolyline(px, tr);
                }
                else
                {
                    Polyline poligon = tr.GetObject(_result, OpenMode.ForWrite) as Polyline;
                    poligon.AddVertexAt(getPositionToInsertPoint(poligon), px.As2D(), 0, 0, 0);
                }
                tr.Commit();
            }
        }
    }
}
