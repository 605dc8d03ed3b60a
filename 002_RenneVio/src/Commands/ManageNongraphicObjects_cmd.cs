/*
 * Shows the non-graphic objects manager form as a modal dialog, after initializing the map project
 * from the configuration folder.
 */
using BDOT500.GUI.Views;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    public class ManageNongraphicObjects_cmd : RenneVio_cmd
    {
        private const string _cmd = "ManageNongraphicObjects";

        [CommandMethod(_cmd)]
        public static void BDOT500()
        {
            var cmd = new ManageNongraphicObjects_cmd();
            if (cmd.Initialize() != ErrorStatus.OK)
                return;
            // No Finalize call follows Evaluate here, unlike the other commands in this folder.
            cmd.Evaluate();
        }

        public override string cmdname()
        {
            return _cmd;
        }

        public override ErrorStatus Evaluate()
        {
            try
            {
                using (var f = new ObiektyNiegraficzneManagerForm())
                {
                    // The project is initialized after the form is constructed but before it is
                    // shown. An exception from either step returns InvalidInput, and the using
                    // block disposes the form.
                    global::BDOT500.ProjektMapy.RenneVio_project.Initialize(PlugInApplication.Appdata.ConfigsPath);
                    ZwSoft.ZwCAD.ApplicationServices.Application.ShowModalDialog(f);
                }

                return ErrorStatus.OK;
            }
            catch
            {
                return ErrorStatus.InvalidInput;
            }
        }
    }
}
