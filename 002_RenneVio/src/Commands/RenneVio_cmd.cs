/*
 * Common base for the plugin's commands. A static command entry creates a subclass, calls
 * Initialize, and runs Evaluate only when that returns OK. Initialize checks the shared static
 * License and shows a message and stops when it is inactive or app data is missing. Otherwise it
 * initializes the map project from the configs path and defines help under cmdname().
 */
using System;
using System.Windows.Forms;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    public abstract class RenneVio_cmd
    {
        #region Zmienne
        public static HelpFactory Helps;
        public static License.ILicense License;
        public EventHandler<TransactionEventArgs> transactionStarted;
        public Library.ITextProvider _texts = new RenneVioTexts();
        protected static RenneVio_Log log = new RenneVio_Log();
        #endregion

        #region Konstruktory
        protected RenneVio_cmd() { }
        #endregion

        #region Metody
        public abstract ErrorStatus Evaluate();

        public abstract string cmdname();

        protected virtual ErrorStatus Initialize()
        {
            ErrorStatus status = checkLicense();
            if (status != ErrorStatus.OK || PlugInApplication.Appdata == null)
            {
                MessageBox.Show(_texts.get("IDS_ZWGeo_LicenseExpired"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return status;
            }

            global::BDOT500.ProjektMapy.RenneVio_project.Initialize(PlugInApplication.Appdata.ConfigsPath);
            // Help is optional; with no factory set, nothing is defined.
            if (Helps != null)
            {
                // Help is looked up by the subclass's command name, so cmdname() must return the
                // registered command.
                Helps.newCommandHelp(cmdname()).Define();
            }
            return ErrorStatus.OK;
        }

        public virtual void Finalize()
        {
        }

        protected ErrorStatus checkLicense()
        {
            // A null License counts the same as an inactive one.
            if (License == null) return ErrorStatus.NotLicensed;
            if (!License.IsActive()) return ErrorStatus.NotLicensed;
            return ErrorStatus.OK;
        }
        #endregion
    }
}
