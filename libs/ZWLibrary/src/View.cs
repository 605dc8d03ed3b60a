using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWLibrary
{
    public static class Zoom
    {
        /// <summary>Zooms the view to the extents of the drawing.</summary>
        public static void Extends()
        {
            Application.DocumentManager.MdiActiveDocument.Editor.Command("_.ZOOM", "_E");
        }
    }

    public static class Regen
    {
        /// <summary>Regenerates the drawing, so that changed entities are shown anew.</summary>
        public static void Run()
        {
            Application.DocumentManager.MdiActiveDocument.Editor.Command("_.REGEN");
        }
    }
}
