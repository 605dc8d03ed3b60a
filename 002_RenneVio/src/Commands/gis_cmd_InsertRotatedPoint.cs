/*
 * A point insertion switch whose jig asks for a rotation after the position, with a separate
 * prompt text for each. Everything else is inherited.
 */
using RenneVio.Decorators;
using RenneVio.services;
using Library;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZWLibrary;

namespace RenneVio.Commands
{
    class Gis_cmd_InsertRotatedPoint : Gis_cmd_InsertPoint
    {
        public Gis_cmd_InsertRotatedPoint(Decorator s, ITextProvider ts) : base(s, ts)
        {
        }

        public Gis_cmd_InsertRotatedPoint(string kword, Decorator s, ITextProvider ts) : base(kword, s, ts)
        {
        }

        /// <summary>
        /// Only the mover differs; both position and rotation come from this jig before
        /// PointSelected fires and decoration runs.
        /// </summary>
        override protected JigMover NewMover(ref Transaction tr)
        {
            return new PointPositionAndRotationJigSelector(reference, "\n" + texts.get("IDS_InsertPoint_Prompt"), "\n" + texts.get("IDS_InsertPoint_Rotation_Prompt"), tr);
        }
    }
}
