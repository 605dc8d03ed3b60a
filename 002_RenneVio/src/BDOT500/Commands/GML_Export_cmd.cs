/*
 * Exports BDOT500 feature data from picked drawing entities to a GML file. The static command
 * method creates the command and runs Evaluate and Finalize only if Initialize returns OK.
 * Evaluate first asks for a selection, which OnEntitiesSelected stores in _selected, and then for
 * a target path, which is stored in gmlPath. Cancelling either prompt ends the command with
 * UserBreak. It then opens a transaction kept in _tr, reads the data property to turn each
 * selected entity's stored record into a feature, commits, and hands the collection to GML_Writer.
 */
using System;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using BDOT500.GML.services;
using BDOT500.GML;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.EditorInput;
using System.Windows.Forms;
using BDOT500.ProjektMapy;

namespace RenneVio.BDOT500.Commands
{
    public class GML_Export_cmd : RenneVio.Commands.RenneVio_cmd
    {
        private const string _cmd = "BDOT500_GML_Export";

        public delegate void EntitiesSelected(EntitiesSelectedEventArgs eventInfo);

        public EntitiesSelected entitiesSelected;

        private Transaction _tr;
        private ObjectIdCollection _selected;

        [CommandMethod(_cmd)]
        public static void BDOT500()
        {
            GML_Export_cmd cmd = new GML_Export_cmd();
            // A non-OK Initialize skips both Evaluate and Finalize.
            if (cmd.Initialize() != ErrorStatus.OK)
                return;

            cmd.Evaluate();
            cmd.Finalize();
        }

        Library.ITextProvider txts = new RenneVio.services.RenneVioTexts();
        IFileNameProvider nameProvider = new DefaultGMLFileNameProvider();
        GML_ID_Generator IdGenerator = new GML_GeometryID_Generator();

        private GML_Export_cmd() 
        {
            entitiesSelected += OnEntitiesSelected;
        }

        public class EntitiesSelectedEventArgs : EventArgs
        {
            public ObjectIdCollection items;
            public EntitiesSelectedEventArgs(ObjectIdCollection items)
            {
                this.items = items;
            }
        }

        public override string cmdname()
        {
            return _cmd;
        }

        public override ErrorStatus Evaluate()
        {
            ErrorStatus result = AskForEntitiesToExport();

            if (result != ErrorStatus.OK)
                return result;

            result = AskForFileToSaveGML();

            if (result != ErrorStatus.OK)
                return result;

            Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            // _tr holds this transaction because the data getter opens each selected entity
            // through it, so data must only be read while this block is open.
            using (_tr = doc.TransactionManager.StartTransaction())
            {
                try
                {
                    // Each read of data builds a fresh collection and a fresh identifier, so it is
                    // read once here.
                    Features_GML features = data;
                    _tr.Commit();
                    new GML_Writer(gmlPath).Save(features);
                }
                catch (System.InvalidOperationException e)
                {
                    // Only InvalidOperationException is caught; it is printed, and Evaluate still
                    // returns OK. Any other exception leaves the method.
                    ZWPrinter.Print(e);
                }
            }
            return ErrorStatus.OK;
        }

        ErrorStatus AskForEntitiesToExport()
        {
            SSGet p = new SSGet();
            if (p.AskForAnyEntities()!=PromptStatus.OK)
                return ErrorStatus.UserBreak;

            // The handler is called directly with the selection, and a null Items leaves _selected
            // unchanged.
            OnEntitiesSelected(new EntitiesSelectedEventArgs(p.Items));

            return ErrorStatus.OK;
        }

        private void OnEntitiesSelected(EntitiesSelectedEventArgs eventInfo)
        {
            if (eventInfo.items == null)
                return;
        
            _selected = eventInfo.items;
        }

        ErrorStatus AskForFileToSaveGML()
        {
            using (SaveFileDialog FileDialog = new SaveFileDialog())
            {
                FileDialog.Filter = "GML Files(*.gml)|*.gml|All Files(*.*)|*.*";
                FileDialog.DefaultExt = "gml";
                FileDialog.Title = "Zapisz plik GML";
                // The dialog opens with the name suggested by the file name provider.
                FileDialog.FileName = nameProvider.Name;

                if (FileDialog.ShowDialog() == DialogResult.OK)
                {
                    gmlPath = FileDialog.FileName;
                    return ErrorStatus.OK;
                }
                else
                {
                    return ErrorStatus.UserBreak;
                }
            }
        }

        string gmlPath { get; set; }

        Features_GML data
        {
            get
            {
                // Entities without a stored BDOT500 record yield null and are skipped: with three
                // picked entities and one lacking a record, the collection holds two features.
                Features_GML features = new Features_GML(IdGenerator.Create());

                foreach (ObjectId id in _selected)
                {
                    global::BDOT500.DataModel.FeatureBase feature = new services.BDOT500DataStoreByXRecord(id, _tr).Get();
                    if (feature != null)
                        features.Add(feature);
                }

                return features;
            }
        }
    }
}
