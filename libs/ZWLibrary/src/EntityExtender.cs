using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace ZWLibrary
{
    /// <summary>Adding a new entity to the drawing, written as a call on the entity (see ZWDrawer.Add).</summary>
    public static class EntityExtender
    {
        /// <summary>Appends the entity to the active space inside the caller's transaction.</summary>
        public static ErrorStatus Add(this Entity entity, Transaction tr)
        {
            return ZWDrawer.Add(entity, tr);
        }

        /// <summary>Appends the entity to the given space (block table record) inside the caller's transaction.</summary>
        public static ErrorStatus Add(this Entity entity, Transaction tr, ObjectId space)
        {
            return ZWDrawer.Add(entity, tr, space);
        }
    }
}
