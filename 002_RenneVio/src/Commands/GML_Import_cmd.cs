/*
 * Imports a GML file picked by the user and draws its features into the active drawing. The
 * command entry creates an instance and calls Evaluate only when Initialize returns OK. Evaluate
 * shows a file dialog and passes the choice through the FileSelected event to OnFileSelected,
 * which loads the features and raises DataImported. OnDataImported then draws them in packs of 200
 * while the importer's per-feature events step a progress bar and report failures. The constructor
 * wires both events to the instance's own handlers, so the whole chain runs synchronously inside
 * Evaluate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BDOT500.DataModel;
using BDOT500.GML;
using BDOT500.GML.EGIB;
using BDOT500.GML.GESUT;
using BDOT500.GML.OT;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using Library;
using RenneVio.services;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Runtime;
using Application = ZwSoft.ZwCAD.ApplicationServices.Core.Application;
using ZWLibrary;

namespace RenneVio.Commands
{
    class GML_Import_cmd : RenneVio_cmd
    {
        EventHandler DataImported;
        EventHandler<FileSelectedEventArgs> FileSelected;
        const String _cmd = "BDOT500_GML_Import";

        [CommandMethod(_cmd)]
        public static void BDOT500()
        {
            GML_Import_cmd cmd = new GML_Import_cmd();
            ErrorStatus r = cmd.Initialize();
            if (r != ErrorStatus.OK)
                return;
            cmd.Evaluate();
        }

        Library.Logger log = new Logger_TxtFile(System.Environment.GetFolderPath(
            Environment.SpecialFolder.Desktop)+ "\\GML_Import_cmd.log");
        GML_Import_cmd()
        {
            DataImported += OnDataImported;
            FileSelected += OnFileSelected;
        }

        public override string cmdname()
        {
            return _cmd;
        }

        public override ErrorStatus Evaluate()
        {
            // Cancelling the dialog gives UserBreak; on OK, loading and drawing have already
            // finished through the event handlers.
            ErrorStatus result = AskForFileToLoadGML();
            if (result != ErrorStatus.OK)
                return result;
            return ErrorStatus.OK;
        }

        private string gmlPath { get; set; }
        ErrorStatus AskForFileToLoadGML()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "GML Files(*.gml)|*.gml|All Files(*.*)|*.*";
                dlg.DefaultExt = "gml";
                dlg.Title = "Otwórz plik GML";
                dlg.FileName = "";
                if (dlg.ShowDialog() != DialogResult.OK)
                    return ErrorStatus.UserBreak;
                FileSelected?.Invoke(this, new FileSelectedEventArgs(dlg.FileName));
                return ErrorStatus.OK;
            }
        }

        List<FeatureBase> data;
        void OnFileSelected(object sender, FileSelectedEventArgs e)
        {
            gmlPath = e.Path;
            // A fresh importer is made for each selected file, with its handlers attached before
            // any drawing starts.
            importer = new FeaturesImporter(PlugInApplication.Appdata.LinetypesPath);
            importer.DrawFailed += OnDrawFailed;
            importer.FeatureDrawComplete += OnFeatureDrawComplete;
            // Readers run in the order OT, EGIB, GESUT, each only if the previous one found
            // nothing; if all three are empty, DataImported still fires.
            data = (new OT_GML_Reader(gmlPath)).Load();
            if (data.Count == 0)
                data = new EGIB_GML_Reader(gmlPath).Load();
            if (data.Count == 0)
                data = new GES_GML_Reader(gmlPath).Load();
            DataImported?.Invoke(null, new EventArgs());
            return;
        }
        private FeaturesImporter importer;
        private ZWLibrary.ProgressBar progressBar;
        private int drawnCount;

        private void OnDataImported(object sender, EventArgs e)
        {
            ZWPrinter.NewLine();
            ZWPrinter.Print("Liczba wczytanych elementów:" + data.Count);
            ZWPrinter.NewLine();
            // The bar must exist before the first Draw, because OnFeatureDrawComplete steps it for
            // each drawn feature.
            progressBar = new ZWLibrary.ProgressBar("GML import", data.Count);
        // The finder is built over the whole list, not a pack, so lookups by id reach features in
        // every pack.
        importer.ReferencedFinder = new ReferencedFinderById(data);
            // For 450 features this gives (450 + 199) / 200 = 3 packs, covering indices 0-199,
            // 200-399 and 400-449; an empty list gives no packs.
            int packsCount = (data.Count + 200 -1) / 200;    /// rounded up - formula from https://stackoverflow.com/a/21822226
            for (int i = 0; i < packsCount; i++)
            {
                int startingIndex = i * 200;
                List<FeatureBase> pack = data.Skip(startingIndex).Take(200).ToList();
                importer.Draw(pack);
            }
            progressBar.Stop();
            ZWPrinter.NewLine();
            // This counts only FeatureDrawComplete events, so it can be below the loaded count
            // printed earlier.
            ZWPrinter.Print("Liczba narysowanych elementów:" + drawnCount);
            ZWPrinter.NewLine();
            Application.DocumentManager.MdiActiveDocument.Editor.Command("_.zoom", "_e");
        }

        private void OnFeatureDrawComplete(object sender, EventArgs e)
        {
            drawnCount++;
            progressBar.Step();
        }

        private void OnDrawFailed(object sender, DrawFeatureEventArgs e)
        {
            // With an empty id, only the message below is printed and logged.
            string localId = ID_Reader.Get(e.feature);
            if (!string.IsNullOrEmpty(localId))
            {
                ZWPrinter.Print(' ' + localId);
            }
            string message = "Nie zaimportowany element: " + e.feature.GetType().ToString() + ' ' + localId;
            log.Print(message);
            ZWPrinter.NewLine();
            ZWPrinter.Print(message);
        }
    }
}
