/*
 * Places an entity at a fixed point without user input, as the test insert command does.
 */
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio
{
    public class FixedPointProvider : PointProvider
    {
        private Point3d _px;

        public FixedPointProvider(Point3d px)
        {
            _px = px;
        }

        public ErrorStatus Move(Entity ent, Transaction tr)
        {
            // Moving by the target's offset from the origin lands on the target only if the entity
            // starts at the origin.
            Vector3d offset = _px - Point3d.Origin;
            ent.TransformBy(Matrix3d.Displacement(offset));
            // Throwing ends InsertSymbol_cmd's insert loop after one symbol, which it reports as
            // OK.
            throw new UserBreakError();
        }
    }
}
