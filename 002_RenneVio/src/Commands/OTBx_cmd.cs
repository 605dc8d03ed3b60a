  namespace RenneVio.Commands {
  using System;

  using Library;
  using services;
  using Decorators;
  using BDOT500;
 
  using ZwSoft.ZwCAD.Colors;
  using ZwSoft.ZwCAD.Geometry;
  using ZwSoft.ZwCAD.DatabaseServices;
  using ZwSoft.ZwCAD.EditorInput;
  using ZwSoft.ZwCAD.Runtime;
  using ZWLibrary;

  /// <summary>
  /// Base for commands whose feature data keeps a reference to a building feature picked in the
  /// drawing.
  /// </summary>
  abstract class OTBx_cmd : Gis_Obiect_cmd {
    protected ReferencedProvider budynek;

    protected DeEtykieta _etykieta;
    protected FixedText _etykietaText;
    private EventHandler<ReferencedEventArgs> ReferencedBuildingFound;

    protected Gis_cmd_Entity_Switch _selectSwitch;
    protected Gis_cmd_DrawPolygon _drawSwitch;


    protected abstract DeDataOTZwB data { get; }
    protected abstract Decorator decorator { get; }

    /// <summary>
    /// Both the selector and the private event set data.Referenced through onReferencedSelected.
    /// </summary>
    protected OTBx_cmd() {
      this.budynek = new FeatureReferencedSelector(txts.get("IDS_SelectReferencedBuilding_Prompt"), txts);
      this.budynek.ReferencedSelected += onReferencedSelected;
      this.ReferencedBuildingFound += onReferencedSelected;
    }

    protected override ErrorStatus Initialize() {
      ErrorStatus __result = base.Initialize();
      if (__result != ErrorStatus.OK) return __result;
      initSwitches();
      return ErrorStatus.OK;
    }

    /// <summary>
    /// The draw switch is created first, but select is still added to the list first.
    /// </summary>
    protected virtual void initSwitches() {
      _drawSwitch = new Gis_cmd_DrawPolygon(txts.get("IDS_DrawPolygon_KWORD"), decorator, txts);
      _drawSwitch.PointSelected += new EventHandler<EventArgs>(onPointSelected);
      _drawSwitch.FormatWillStart += new EventHandler<EventArgs>(AskForBudynek);
      _selectSwitch = new Gis_cmd_SelectPolygon(decorator, txts);
      _selectSwitch.FormatWillStart += new EventHandler<EventArgs>(AskForBudynek);
      _switches.Add(_selectSwitch);
      _switches.Add(_drawSwitch);
    }

    /// <summary>
    /// Skipped when a reference already exists. The confirmation is printed only when the pick
    /// returns OK; a cancelled pick leaves the reference empty and the command goes on.
    /// </summary>
    protected void AskForBudynek(object sender, EventArgs e) {
      if (string.IsNullOrEmpty(data.Referenced) == false) return;
      if (budynek.Initialize() == ErrorStatus.OK) {
        ZWPrinter.Print("\n" + txts.get("IDS_ReferencedBuildingAdded"));
      }
    }
    private void onReferencedSelected(object sender, ReferencedEventArgs e) {
      data.Referenced = e.Odniesienie;
    }
  }
}
