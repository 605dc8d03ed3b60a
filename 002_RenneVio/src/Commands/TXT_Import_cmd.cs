using BDOT500.DataModel;
using BDOT500.GML;
using BDOT500.Services.FeaturesProviders;
using BDOT500.TXT;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenneVio.Commands;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;


#if ZWCAD
using HostMgd.ApplicationServices;
#else
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
#endif
namespace RenneVio.Commands
{
    class TXT_Import_cmd : RenneVio_cmd
    {
        private const string _cmd = "BDOT500_TXT_Import";

        [CommandMethod("BDOT500_TXT_Import")]
        public static void BDOT500()
        {
            var cmd = new TXT_Import_cmd();
            if (cmd.Initialize() != ErrorStatus.OK) return;
            var status = cmd.Evaluate();
            ZWPrinter.NewLine();
            if (status == ErrorStatus.OK)
            {
                ZWPrinter.Print(cmd.texts.get("IDS_ImportTXT_ImportFinished") + cmd.data.Count);
            } else
            {
                ZWPrinter.Print(cmd.texts.get("IDS_ImportTXT_ImportFailed"));
            }

            ZWPrinter.NewLine();
        }
        private Library.ITextProvider texts = new RenneVioTexts();
        private FeaturesImporter importer = new FeaturesImporter(PlugInApplication.Appdata.LinetypesPath);
        private string path { get; set; }

        private char splitChar;

        private string mode;

        public TXT_Import_cmd() { }
        public override string cmdname()
        {
            return _cmd;
        }

        private List<global::BDOT500.DataModel.FeatureBase> data;

        public override ErrorStatus Evaluate()
        {
            var setSettings = new ImportPointsFromTXT_dlg(texts);
            if (setSettings.ShowDialog() == DialogResult.OK)
            {
                path = TXTImport_Settings.FilePath;
                splitChar = TXTImport_Settings.SplitChar;
                mode = TXTImport_Settings.Mode;
            }

            if (string.IsNullOrEmpty(path))
            {
                return ErrorStatus.UserBreak; 
            } else {
                return OnFileSelected();
            }
        }

        private ErrorStatus OnFileSelected()
        {
            try
            {
                var reader = new Features_TXT_Reader(path, splitChar, mode);
                data = reader.Load();
                importer.ReferencedFinder = new ReferencedFinderById(data);
                importer.Draw(data);
            }
            catch 
            {
                return ErrorStatus.InvalidInput;
            }
            return ErrorStatus.OK;
        }
    }
}
