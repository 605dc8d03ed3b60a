/*
 * Base for commands whose switches are select and draw polygon, both styled by the subclass
 * decorator.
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

  using RootError = ZwSoft.ZwCAD.Runtime.ErrorStatus;

  abstract class OTSx_cmd : Gis_Obiect_cmd {
    protected abstract Decorator decorator { get; }
    protected OTSx_cmd() : base() { }

    protected override RootError Initialize() {
      RootError __result = base.Initialize();
      if (__result != RootError.OK) return __result;
      InitSwitches();
      return RootError.OK;
    }

    /// <summary>
    /// Runs only after base initialization succeeds. Select is added before draw, and overriding
    /// subclasses can add more switches.
    /// </summary>
    protected virtual void InitSwitches() {
      _switches.Add(new Gis_cmd_SelectPolygon(decorator, txts));
      _switches.Add(new Gis_cmd_DrawPolygon(txts.get("IDS_DrawPolygon_KWORD"), decorator, txts));
    } 
  }
}
