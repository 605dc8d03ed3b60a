/*
 * Variant of DrawPolyline that closes the polyline as soon as it is created and places each new
 * vertex before the last one.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.ApplicationServices;
using RenneVio.Decorators;
using ZWLibrary;

namespace RenneVio.services
{
    class DrawPoligon : DrawPolyline
    {
        public DrawPoligon(string startPrompt, string nextPrompt) : base(startPrompt, nextPrompt)
        {
        }

        protected override void PolylineCreated(Transaction tr)
        {
            var poly = tr.GetObject(_result, OpenMode.ForWrite) as Polyline;
            poly.Closed = true;
        }
        /// <summary>
        /// E.g. with 3 vertices new points go in at index 2, so the last vertex stays at the end.
        /// </summary>
        protected override int getPositionToInsertPoint(Polyline poligon)
        {
            return poligon.NumberOfVertices - 1;
        }
    }
}
