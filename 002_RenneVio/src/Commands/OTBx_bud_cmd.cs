/*
 * Base for commands that select or draw a polygon tied to a referenced building held in otBuBData.
 * Before either switch starts, AskForBudynek prompts through budynek unless a reference already
 * exists. While drawing, onPointSelected can fill the reference from the picked point using
 * OTBx_cmd.BuildingAt. Both routes end in onReferencedSelected, which passes the event on to
 * otBuBData.
 */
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

  
  abstract class OTBx_bud_cmd : Gis_Obiect_cmd {
    /// <summary>
    /// Built without a prompt text, unlike the FeatureReferencedSelector used in OTBx_cmd.
    /// </summary>
    protected ReferencedProvider budynek;

    protected DeEtykieta _etykieta;

    protected Gis_cmd_Entity_Switch _selectSwitch;
    protected Gis_cmd_DrawPolygon _drawSwitch;
    protected Gis_cmd_InsertDescription _descriptionSwitch;

    private EventHandler<ReferencedEventArgs> ReferencedBuildingFound;

    protected abstract Decorator decorator { get; }
    protected abstract DeDataOTBuB otBuBData { get; }

    protected OTBx_bud_cmd() {
      this.budynek = new ReferencedSelector(txts);
      this.budynek.ReferencedSelected += onReferencedSelected;
      // The selector and the point test share one handler, so both record the reference the same
      // way.
      this.ReferencedBuildingFound += onReferencedSelected;
    }
    /// <summary>
    /// Switches are built only after base initialization returns OK. A failed status is returned
    /// unchanged and no switches exist.
    /// </summary>
    protected override ErrorStatus Initialize() {
      ErrorStatus __result = base.Initialize();
      if (__result != ErrorStatus.OK) return __result;
      initSwitches();
      return ErrorStatus.OK;
    }
    protected virtual void initSwitches() {
      // Select is added to _switches before draw, and both use the subclass decorator.
      _selectSwitch = new Gis_cmd_SelectPolygon(decorator, txts);
      _drawSwitch = new Gis_cmd_DrawPolygon(txts.get("IDS_DrawPolygon_KWORD"), decorator, txts);
      _drawSwitch.PointSelected += new EventHandler<EventArgs>(onPointSelected);
      _selectSwitch.FormatWillStart += new EventHandler<EventArgs>(AskForBudynek);
      _drawSwitch.FormatWillStart += new EventHandler<EventArgs>(AskForBudynek);
      _switches.Add(_selectSwitch);
      _switches.Add(_drawSwitch);
    }
    /// <summary>
    /// A non-empty Referenced skips the prompt. Unlike OTBx_cmd, no message is printed here after a
    /// pick.
    /// </summary>
    private void AskForBudynek(object sender, EventArgs e) {
      if (string.IsNullOrEmpty(otBuBData.Referenced) == false) return;
      budynek.Initialize();
    }

    private void onReferencedSelected(object sender, ReferencedEventArgs e) {
      otBuBData.OnBudynekSelected(sender, e);
    }

    /// <summary>
    /// While no building is referenced yet, a point picked during drawing that lies inside a
    /// building raises ReferencedBuildingFound, so AskForBudynek no longer has to ask.
    /// </summary>
    protected void onPointSelected(object sender, EventArgs e) {
      PointEventArgs pe = e as PointEventArgs;
      if (pe == null || string.IsNullOrEmpty(otBuBData.Referenced) == false) return;
      Database db = HostApplicationServices.WorkingDatabase;
      using (Transaction tr = db.TransactionManager.StartTransaction()) {
        ObjectId building = OTBx_cmd.BuildingAt(pe.Point, db.CurrentSpaceId, tr);
        if (!building.IsNull)
          ReferencedBuildingFound?.Invoke(this, new ReferencedEventArgs(building, tr));
        tr.Commit();
      }
    }
  }
}
