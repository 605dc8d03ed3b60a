/*
 * Draws the lamp as a solid disc. A circle of radius lampradius bounds a SOLID hatch and is then
 * erased, while its ObjectId goes into _circles.
 */
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    internal class SUEMSketch : LampSketch
    {
        protected override ErrorStatus DrawLamp(Point3d center)
        {
            Circle circle = new Circle(center, Vector3d.ZAxis, lampradius);
            var sketch = ZWLibrary.ZWDrawer.Add(circle, Tr, Space);
            // Returns before any hatching if the circle could not be added.
            if (sketch != ErrorStatus.OK) return sketch;

            Hatch hatch = new Hatch();

            sketch = ZWLibrary.ZWDrawer.Add(hatch, Tr, Space);
            // The circle has to be added first, because only then does it have the ObjectId this
            // loop collection needs.
            ObjectIdCollection collection = new ObjectIdCollection { circle.ObjectId };
            hatch.AppendLoop(HatchLoopTypes.Outermost, collection);
            hatch.SetHatchPattern(HatchPatternType.PreDefined, "SOLID");
            hatch.EvaluateHatch(true);
            circle.Erase();
            _circles.Add(circle.ObjectId);
            return ErrorStatus.OK;
        }
    }
}
