/*
 * Exports the map data stored on selected drawing entities to GML files. The command asks for
 * entities, then for a target file, then reads every feature of each entity inside one transaction
 * and sorts it into BDOTs, EGIBs or GESUTs. Each non-empty family is written by its own writer.
 * The path properties compare the three list counts, so they are meaningful only after ReadData
 * has run.
 */
namespace RenneVio.Commands
{
  using System;
  using System.Collections.Generic;

  using Library;
  using ZWLibrary;
  using BDOT500;
  using global::BDOT500.DataModel;
  using global::BDOT500.DataModel.EGIB;
  using global::BDOT500.GML;
  using global::BDOT500.GML.EGIB;
  using global::BDOT500.GML.GESUT;
  using global::BDOT500.GML.services;
  using global::BDOT500.ProjektMapy;
  using global::BDOT500.DataModel.GESUT;
  using RenneVio.services;

  using ZwSoft.ZwCAD.Runtime;
  using ZwSoft.ZwCAD.Colors;
  using ZwSoft.ZwCAD.Geometry;
  using ZwSoft.ZwCAD.DatabaseServices;
  using ZwSoft.ZwCAD.ApplicationServices;
  using ZwSoft.ZwCAD.EditorInput;
  using ZwSoft.ZwCAD.GraphicsInterface;
  
  using RootError = ZwSoft.ZwCAD.Runtime.ErrorStatus;

  public class GML_Export_cmd : RenneVio_cmd {
    public delegate void EntitiesSelected(EntitiesSelectedEventArgs eventInfo);
    public class EntitiesSelectedEventArgs : EventArgs {
      public ObjectIdCollection items;
      public EntitiesSelectedEventArgs(ObjectIdCollection items) {
        this.items = items;
      }
    }

    #region commands implementation
    private const string _cmd = "BDOT500_GML_Export";

    /// <summary>
    /// Registers the command with the CAD host under the name in _cmd. A failed Initialize skips
    /// both Evaluate and Finalize, but Finalize runs whatever Evaluate returns.
    /// </summary>
    [CommandMethod(_cmd)]
    public static void BDOT500() {
      GML_Export_cmd cmd = new GML_Export_cmd();
      if (cmd.Initialize() != RootError.OK) return;
      cmd.Evaluate();
      cmd.Finalize();
    }
    #endregion

    #region fields
    ITextProvider txts = new RenneVioTexts();

    public GML_Export_cmd.EntitiesSelected entitiesSelected;
    Transaction _tr;

    IFileNameProvider nameProvider = new DefaultGMLFileNameProvider();
    /// <summary>
    /// One generator serves all three saves, and each Save method calls Create once for its dataset
    /// id.
    /// </summary>
    GML_ID_Generator IdGenerator = new GML_GeometryID_Generator();

    ObjectIdCollection _selected;

    /// <summary>
    /// Filled by ReadData. Their counts decide both which files are written and which paths they
    /// get.
    /// </summary>
    List<FeatureBase> BDOTs = new List<FeatureBase>();
    List<FeatureBase> EGIBs = new List<FeatureBase>();
    List<FeatureBase> GESUTs = new List<FeatureBase>();
    #endregion

    private GML_Export_cmd() {
      entitiesSelected += OnEntitiesSelected;
    }

    public override string cmdname() { return _cmd; }

    public override RootError Evaluate() {
      // Entity selection comes before the file dialog, and a cancel at either step returns
      // UserBreak before any transaction is opened.
      RootError result = AskForEntitiesToExport();
      if (result != RootError.OK) return result;
      result = AskForFileToSaveGML();
      if (result != RootError.OK) return result;
      Document active = Application.DocumentManager.MdiActiveDocument;
      // Stored in _tr so that ReadData can hand the same transaction to every data store.
      using (_tr = active.TransactionManager.StartTransaction()) {
        try {
          ReadData();
          // Committed right after reading. The three saves then work from the lists ReadData
          // filled, still inside the using block.
          _tr.Commit();
          SaveBDOTS();
          SaveEGIBS();
          SaveGESUTS();
        }
        catch (InvalidOperationException ex) {
          ZWPrinter.Print(ex);
        }
      }
      return RootError.OK;
    }

    /// <summary>
    /// Each dataset gets its own id from IdGenerator; a family with no features writes no file.
    /// </summary>
    void SaveBDOTS() {
      if (BDOTs.Count == 0) return;
      Features_GML bdotOTs = new OT_Features_GML(IdGenerator.Create(), BDOTs);
      new BDOT_GML_Writer(BDOTPath).Save(bdotOTs);
    }
    void SaveEGIBS() {
      if (EGIBs.Count == 0) return;
      Features_GML bdotOTs = new EGIB_Features_GML(IdGenerator.Create(), EGIBs);
      new EGIB_GML_Writer(EGIBlPath).Save(bdotOTs);
    }
    void SaveGESUTS() {
      if (GESUTs.Count == 0) return;
      Features_GML bdotOTs = new GES_Features_GML(IdGenerator.Create(), GESUTs);
      new GESUT_GML_Writer(GESUTPath).Save(bdotOTs);
    }

    /// <summary>
    /// Example: with gmlPath D:\work\plan.gml and both BDOT and GESUT features, the files are
    /// D:\work\plan_BDOT.gml and D:\work\plan_GESUT.gml. With BDOT features alone, the file is
    /// D:\work\plan.gml itself.
    /// </summary>
    string BDOTPath { get { return (EGIBs.Count == 0 && GESUTs.Count == 0) ? gmlPath : localization + "\\" + filename + "_BDOT" + extension; } }
    string EGIBlPath { get { return (BDOTs.Count == 0 && GESUTs.Count == 0) ? gmlPath : localization + "\\" + filename + "_EGIB" + extension; } }
    string GESUTPath { get { return (BDOTs.Count == 0 && EGIBs.Count == 0) ? gmlPath : localization + "\\" + filename + "_GESUT" + extension; } }
    /// <summary>
    /// All three parts come from gmlPath, so the suffixed paths are sibling files in the chosen
    /// folder, joined with a backslash.
    /// </summary>
    string localization { get { return System.IO.Path.GetDirectoryName(gmlPath); } }
    string filename { get { return System.IO.Path.GetFileNameWithoutExtension(gmlPath); } }
    string extension { get { return System.IO.Path.GetExtension(gmlPath); } }

    #region Choose Entities
    private RootError AskForEntitiesToExport() {
      SSGet sel = new SSGet();
      // Any prompt status other than OK, not just a cancel, ends the command as UserBreak.
      if (sel.AskForAnyEntities() != PromptStatus.OK) return RootError.UserBreak;
      OnEntitiesSelected(new GML_Export_cmd.EntitiesSelectedEventArgs(sel.Items));
      return RootError.OK;
    }
    private void OnEntitiesSelected(GML_Export_cmd.EntitiesSelectedEventArgs eventInfo) {
      if (eventInfo.items == null) return;
      _selected = eventInfo.items;
    }
    #endregion

    #region Choose File Path
    RootError AskForFileToSaveGML() {
      using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog()) {
        dialog.Filter = "GML Files(*.gml)|*.gml|All Files(*.*)|*.*";
        dialog.DefaultExt = "gml";
        dialog.Title = "Zapisz plik GML";
        // The dialog proposes the name from nameProvider, and gmlPath is set only when the user
        // confirms.
        dialog.FileName = nameProvider.Name;
        if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
          gmlPath = dialog.FileName;
          return RootError.OK;
        }
        return RootError.UserBreak;
      }
    }
    string gmlPath { get; set; }
    #endregion


    private void ReadData() {
      // Each selected entity gets its own store, and all stores share the open transaction.
      foreach (ObjectId item in _selected) {
        Map_DataStoreByXRecord store = new Map_DataStoreByXRecord(item, _tr);
        var features = store.GetAllFeatures();
        foreach (FeatureBase feature in features) {
          // Null entries are skipped. The checks run in the order BDOT, EGIB, GESUT, and a feature
          // of none of the six types is dropped.
          if (feature == null) continue;
          if (feature is OT_ObiektBDOT500 || feature is OT_PrezentacjaGraficzna) {
            BDOTs.Add(feature);
          }
          else if (feature is EGB_OgolnyObiekt || feature is EGB_PrezentacjaGraficzna) {
            EGIBs.Add(feature);
          }
          else if (feature is GES_OgolnyObiekt || feature is GES_PrezentacjaGraficzna) {
            GESUTs.Add(feature);
          }
        }
      }
    }
  }
}
