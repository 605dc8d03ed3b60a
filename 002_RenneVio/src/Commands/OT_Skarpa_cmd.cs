  /*
   * Slope command base built around the given DeSlope. Its single switch reports top and bottom
   * picks to the decorator and to its DeSlopeData.
   */
  namespace RenneVio.Commands {

  using Library;
  using services;
  using Decorators;
  using BDOT500;
 
  using ZwSoft.ZwCAD.Colors;
  using ZwSoft.ZwCAD.Geometry;
  using ZwSoft.ZwCAD.DatabaseServices;
  using ZwSoft.ZwCAD.EditorInput;
  using ZwSoft.ZwCAD.Runtime;

  class OT_Skarpa_cmd : Gis_Obiect_cmd {
    protected DeSlope slope;
    private Gis_cmd_Slope_Switch slopSwitch;
    public OT_Skarpa_cmd(DeSlope slope) {
      this.slope = slope;
    }

    /// <summary>
    /// This is null when slope.data is not a DeSlopeData, and initSwitches needs it to be non-null.
    /// </summary>
    protected DeSlopeData data { get { return slope.data as DeSlopeData; } }

    protected override ErrorStatus Initialize() {
      ErrorStatus __result = base.Initialize();
      if (__result != ErrorStatus.OK) return __result;
      initSwitches();
      return ErrorStatus.OK;
    }

    protected virtual void initSwitches() {
      slopSwitch = new Gis_cmd_Slope_Switch(txts, slope);
      // Each pick reaches slope first and then data, following subscription order.
      slopSwitch.TopSelected += slope.SetTop;
      slopSwitch.BottomSelected += slope.SetBottom;
      slopSwitch.TopSelected += data.SetTop;
      slopSwitch.BottomSelected += data.SetBottom;

      _switches.Add(slopSwitch);
    }
  }
}
