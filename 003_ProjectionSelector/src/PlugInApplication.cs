/*
 * Registers the plug-in with ZwCAD through IExtensionApplication; its load and unload hooks run no
 * code, so the work lies in the command class.
 */
namespace ProjectionSelector
{
    using ZwSoft.ZwCAD.Runtime;
    using ZwSoft.ZwCAD.ApplicationServices;
    using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

    /// <summary>
    /// Summary description for PlugInApplication.
    /// </summary>
    public class PlugInApplication : IExtensionApplication
    {
        #region IExtensionApplication Members

        public void Initialize()
        {
        }

        public void Terminate()
        {
        }

        #endregion
    }
}
