/*
 * Marks entities with a value and checks those marks through extended data. Mark puts the tag as
 * application name and the value into one buffer for XData.Save, which replaces the entity's
 * earlier data for that application, so a second Mark overwrites the first.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace ZWLibrary.Decorators
{
    /// <summary>
    /// Marks entities with a value under a tag: extended data of the application named by the
    /// tag, holding the value.
    /// </summary>
    public class Tagged
    {
        private readonly string _tag;
        private readonly Transaction _tr;

        public Tagged(string tag, Transaction tr)
        {
            _tag = tag;
            _tr = tr;
        }

        public ErrorStatus Mark(Entity entity, string value)
        {
            ResultBuffer data = new ResultBuffer(
                new TypedValue((int)DxfCode.ExtendedDataRegAppName, _tag),
                new TypedValue((int)DxfCode.ExtendedDataAsciiString, value));
            return XData.Save(entity, data, _tag, _tr);
        }

        public bool IsMarked(Entity entity, string value)
        {
            ResultBuffer data = XData.Get(entity, _tag);
            if (data == null) return false;
            // A match is an exact, case-sensitive equality with any ASCII string entry; an entity
            // with no data under the tag already returned false above.
            foreach (TypedValue tv in data)
                if (tv.TypeCode == (short)DxfCode.ExtendedDataAsciiString && (tv.Value as string) == value)
                    return true;
            return false;
        }
    }
}
