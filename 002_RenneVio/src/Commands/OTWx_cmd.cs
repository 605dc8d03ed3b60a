  /*
   * Base for commands with select and draw polygon switches, both using the subclass decorator.
   * None of the declared fields is assigned in this class.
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

  abstract class OTWx_cmd : Gis_Obiect_cmd {
    protected DeEtykieta _etykieta;
    protected OTWxNazwaWlasnaAttributeText bc;
    protected UserInputText nazwaWlasna;

    protected abstract Decorator decorator { get; }

    /// <summary>
    /// Switches are added only after base.Initialize returns OK; otherwise its status is returned
    /// unchanged and no switch exists.
    /// </summary>
    protected override ErrorStatus Initialize() {
      ErrorStatus __result = base.Initialize();
      if (__result != ErrorStatus.OK) return __result;
      initSwitches();
      return ErrorStatus.OK;
    }

    protected virtual void initSwitches() {
      _switches.Add(new Gis_cmd_SelectPolygon(decorator, txts));
      _switches.Add(new Gis_cmd_DrawPolygon(txts.get("IDS_DrawPolygon_KWORD"), decorator, txts));
    }
  }
}
