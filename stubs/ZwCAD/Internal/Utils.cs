// Part of the ZWCAD stand-in (stubs/ZwCAD): internal utilities.
namespace ZwSoft.ZwCAD.Internal
{
    public static class Utils
    {
        /// <summary>Begins (true) or ends (false) an undo group. The stand-in has no UNDO command: the
        /// marks are only counted, so that a begin without an end shows.</summary>
        public static void SetUndoMark(bool flag) => OpenUndoGroups += flag ? 1 : -1;

        internal static int OpenUndoGroups { get; private set; }
    }
}
