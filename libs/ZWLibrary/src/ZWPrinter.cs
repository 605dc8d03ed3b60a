using ZwSoft.ZwCAD.Runtime;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWLibrary
{
    /// <summary>
    /// Writes to the command line of the active document. Nothing is added to the text: callers
    /// put in their own line breaks (or call NewLine).
    /// </summary>
    public static class ZWPrinter
    {
        public static void Print(string message)
        {
            Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage(message);
        }

        public static void Print(int value)
        {
            Print(value.ToString());
        }

        public static void Print(ErrorStatus status)
        {
            Print(status.ToString());
        }

        public static void Print(System.Exception e)
        {
            Print(e.Message);
        }

        public static void NewLine()
        {
            Print("\n");
        }
    }
}
