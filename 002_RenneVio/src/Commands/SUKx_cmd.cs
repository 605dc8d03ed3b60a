  /*
   * Base command with no switches of its own. Any switch must come from an override of
   * initSwitches.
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

  internal abstract class SUKx_cmd : Gis_Obiect_cmd {
    protected SUKx_cmd() : base() { }
    protected override ErrorStatus Initialize() {
      ErrorStatus __result = base.Initialize();
      if (__result != ErrorStatus.OK) return __result;
      initSwitches();
      return ErrorStatus.OK;
    }
    /// <summary>
    /// Called only when base.Initialize returns OK. It does nothing at this level.
    /// </summary>
    protected virtual void initSwitches() {
    }
  }
}
