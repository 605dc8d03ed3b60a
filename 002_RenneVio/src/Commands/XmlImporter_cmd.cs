using System;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

#if ZWCAD
using HostMgd.ApplicationServices;
#else
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
#endif
using ZwSoft.ZwCAD.GraphicsInterface;



using System.Windows.Forms;
using System.IO;

using RenneVio;
using RenneVio.Commands;
using RenneVio.services.Decorators;


#if NCAD
using ErrorStatus = ZwSoft.Cad.Runtime.ErrorStatus;
#else
using ErrorStatus = ZwSoft.ZwCAD.Runtime.ErrorStatus;
#endif



namespace RenneVio.Commands
{
    public abstract class XmlImporter_cmd : RenneVio_cmd
    {
        #region Zmienne
        protected string _filename;
        protected ZWLibrary.ProgressBar progressBar;
        protected int importCounter;
        #endregion
        #region Konstruktory

        #endregion

        #region Metody
        public override ErrorStatus Evaluate()
        {
            ErrorStatus status = AskForFileToLoadXML();
            // jeżeli nie wybrano pliku to opuszczamy
            if (status != ErrorStatus.OK) return status;
            var importer = new services.Drawers.XML_Importer();
            return importer.Execute(_filename, true);
        }

        protected ErrorStatus AskForFileToLoadXML()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
                dlg.DefaultExt = "xml";
                dlg.Title = _texts.get("IDS_OpenXMLFile");
                dlg.FileName = string.Empty;
                string xmlPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Contoso", "ZWGeo", "2026", "Maps");
                if (Directory.Exists(xmlPath)) dlg.InitialDirectory = xmlPath;

                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return ErrorStatus.UserBreak;
                }

                _filename = dlg.FileName;
                return ErrorStatus.OK;
            }
        }
        #endregion
    }
}
