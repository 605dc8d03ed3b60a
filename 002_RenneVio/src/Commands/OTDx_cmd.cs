/*
 * Base for commands offering select-polygon and draw-polygon switches, both styled by the
 * subclass's poligon decorator, once base initialization succeeds.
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

  abstract class OTDx_cmd : Gis_Obiect_cmd {
    /// <summary>
    /// Not assigned in this class.
    /// </summary>
    protected DeDataOTRdzB data;

    protected abstract Decorator poligon { get; }

    protected OTDx_cmd() : base() { }

    protected override RootError Initialize() {
      RootError __result = base.Initialize();
      if (__result != RootError.OK) return __result;
      initSwitches();
      return ErrorStatus.OK;
    }

    /// <summary>
    /// Select is added before draw, so it comes first in _switches.
    /// </summary>
    protected virtual void initSwitches() {
      _switches.Add(new Gis_cmd_SelectPolygon(poligon, txts));
      _switches.Add(new Gis_cmd_DrawPolygon(txts.get("IDS_DrawPolygon_KWORD"), poligon, txts));
    }
  }
}
