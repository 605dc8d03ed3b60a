namespace RenneVio.Commands
{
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

  /// <summary>
  /// Polygon commands with an optional description switch.
  /// </summary>
  abstract class OTDx_POD_cmd : Gis_Obiect_cmd {
    protected DeEtykieta _etykieta;

    protected abstract Decorator decorator { get; }

    protected OTDx_POD_cmd() : base() { }

    protected override RootError Initialize() {
      RootError __result = base.Initialize();
      if (__result != RootError.OK) return __result;
      InitSwitches();
      return ErrorStatus.OK;
    }

    /// <summary>
    /// The description switch is added only when a subclass has set _etykieta, or supplies a label
    /// through descriptionDecorator, before Initialize runs. With neither the command offers only
    /// select and draw.
    /// </summary>
    protected virtual void InitSwitches() {
      _switches.Add(new Gis_cmd_SelectPolygon(decorator, txts));
      _switches.Add(new Gis_cmd_DrawPolygon(txts.get("IDS_DrawPolygon_KWORD"), decorator, txts));
      if (_etykieta == null) _etykieta = descriptionDecorator as DeEtykieta;
      if (_etykieta != null) {
        _switches.Add(new Gis_cmd_InsertDescription(_etykieta, txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts)));
      }
    }

    protected virtual Decorator descriptionDecorator {
      get { return null; }
    }
  }
}
