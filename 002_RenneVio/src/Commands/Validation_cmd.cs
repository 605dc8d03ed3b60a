using System.Collections.Generic;
using System.Windows.Forms;
using BDOT500.DataModel;
using BDOT500.Services.FeaturesProviders;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;


#if ZWCAD
using HostMgd.ApplicationServices;
#else
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
#endif

namespace RenneVio.Commands
{
    partial class Validation_cmd : RenneVio_cmd
    {
        #region Zmienne

        private const string _cmd = "Maps_control";
        private Dictionary<string, bool> controlList;

        #endregion
        #region Konstruktory

        [CommandMethod("Maps_control")]
        public static void BDOT500()
        {
            var cmd = new Validation_cmd();
            if (cmd.Initialize() != ErrorStatus.OK) return;
            cmd.Evaluate();
        }

        public override string cmdname()
        {
            return _cmd;
        }

        #endregion

        #region Metody

        protected override ZwSoft.ZwCAD.Runtime.ErrorStatus Initialize()
        {
            base.Initialize();
            controlList = ControlList.List;
            if (controlList == null)
            {
                controlList = new Dictionary<string, bool>
                                 {
                                     {"LocalID", true},
                                     {"Referenced", true},
                                     {"Attributes", true}
                                 };
            }
            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }


        public override ErrorStatus Evaluate()
        {
            Database db = HostApplicationServices.WorkingDatabase;
            Editor ed = Application.DocumentManager.GetDocument(db).Editor;
            PromptSelectionOptions pso = new PromptSelectionOptions();

            // dla wygody definiuje, aby się nie powtarzać w kodzie
            string kword = _texts.get("IDS_Settings");
            pso.MessageForAdding = _texts.get("IDS_Get_Control_SelectionSet") + "[" + kword + "]";
            // dodaje slowa kluczowe
            pso.Keywords.Add(kword);
            // Nie dopuszczam to duplikowania się obiektów w SelectionSet
            pso.AllowDuplicates = false;

            PromptSelectionResult selRes;

            do
            {
                pso.KeywordInput += new SelectionTextInputEventHandler(selOptsCallBack);
                selRes = null;
                try
                {
                    selRes = ed.GetSelection(pso);
                }
                catch (UserBreakError)
                {
                    var dlg = new global::BDOT500.Validation.Control_dlg(ref controlList, _texts);
                    dlg.ShowDialog();
                    ControlList.List = controlList;
                }
                finally
                {
                    pso.KeywordInput -= new SelectionTextInputEventHandler(selOptsCallBack);
                }
            } while (selRes == null);



            if (selRes.Status != PromptStatus.Cancel)
            {
                List<FeatureBase> featList = GetFeatures(selRes.Value);
                ed.WriteMessage("\n" + _texts.get("IDS_Control_finished"));

                bool f;

                if (controlList.TryGetValue("LocalID", out f) && f)
                {
                    var dics = global::BDOT500.Validation.CheckUniqueIDs.Run(global::BDOT500.Validation.CheckUniqueIDs.GetIDs(featList));
                    if (dics != null && dics.Count > 0)
                    {
                        ed.WriteMessage("\n" + _texts.get("IDS_Control_DuplicatesFound"));
                        foreach (string f2 in dics)
                        {
                            ed.WriteMessage("\n- " + f2);
                        }
                    }
                    else
                    {
                        ed.WriteMessage("\n" + _texts.get("IDS_Control_DuplicatesNotFound"));
                    }
                }

                if (controlList.TryGetValue("Referenced", out f) && f)
                {
                    var output = global::BDOT500.Validation.ReferenceControl.Control(featList);
                    if (output != null && output.Count > 0)
                    {
                        ed.WriteMessage("\n" + _texts.get("IDS_Control_NoReferenceFound"));
                        foreach (string s in output)
                        {
                            ed.WriteMessage("\n- " + s);
                        }
                    }
                    else
                    {
                        ed.WriteMessage("\n" + _texts.get("IDS_Control_NoReferenceNotFound"));
                    }

                }

                if (controlList.TryGetValue("Attributes", out f) && f)
                {
                    ed.WriteMessage("\n" + _texts.get("IDS_Control_AttributesFound"));
                    foreach (FeatureBase feat in featList)
                    {
                        if (!feat.isValid()) { ed.WriteMessage("\n- " + global::BDOT500.Services.ID_Reader.Get(feat)); };
                    }
                }
            }

            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }

        /// <summary>
        /// Every feature stored on the selected entities, with the objects their presentations
        /// point to (Map_DataStoreByXRecord.GetAllFeatures); an empty selection (Enter at once)
        /// comes as null and gives none.
        /// </summary>
        private List<FeatureBase> GetFeatures(SelectionSet selection)
        {
            using (Transaction tr = HostApplicationServices.WorkingDatabase.TransactionManager.StartTransaction())
            {
                var features = Map_DataStoreByXRecord.GetFeatures(new ObjectIdCollection(selection?.GetObjectIds() ?? new ObjectId[0]), tr);
                tr.Commit();
                return new List<FeatureBase>(features.Values);
            }
        }

        private void selOptsCallBack(object sender, SelectionTextInputEventArgs e)
        {
            throw new ZWLibrary.UserBreakError();
        }
        #endregion


        private static IZWLogger debuglog = new RenneVioLogger_Command();
    }
}
