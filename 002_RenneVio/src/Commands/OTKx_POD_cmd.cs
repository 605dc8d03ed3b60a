/*
 * Base for commands with three switches in fixed order: select polygon, draw polygon, then a
 * description switch that asks for the described feature. Switches are created only after base
 * initialization succeeds.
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

  abstract class OTKx_POD_cmd : Gis_Obiect_cmd {
    protected DeDataOTKom data;

    protected abstract Decorator decorator { get; }
    protected abstract Decorator descriptionDecorator { get; }

    protected OTKx_POD_cmd() : base() { }

    protected override ErrorStatus Initialize() {
      ErrorStatus __result = base.Initialize();
      if (__result != ErrorStatus.OK) return __result;
      InitSwitches();
      return ErrorStatus.OK;
    }

    protected virtual void InitSwitches() {
      _switches.Add(new Gis_cmd_SelectPolygon(decorator, txts));
      _switches.Add(new Gis_cmd_DrawPolygon(txts.get("IDS_DrawPolygon_KWORD"), decorator, txts));
      _switches.Add(createDescriptionSwitch());
    }

    /// <summary>
    /// Override point for the third switch. By default it is styled by descriptionDecorator and
    /// prompts with IDS_SelectDescribedFeature_Prompt.
    /// </summary>
    protected virtual Gis_cmd_Switch createDescriptionSwitch() {
      return new Gis_cmd_InsertDescription(descriptionDecorator, txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts));
    }
  }
}
