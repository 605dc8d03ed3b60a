  /*
   * Extends OTKx_POD_cmd with a surface chooser and with a description switch that uses _etykieta
   * and refreshes contents before it starts.
   */
  namespace RenneVio.Commands {
  using System;
  using System.Linq;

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

  abstract class OTKx_utwardzone_cmd : OTKx_POD_cmd {
    protected WybieraczNawierzchni nawierzchnia;
    protected DeEtykieta _etykieta;
    protected OTKx_NawierzchniaAttributeText contents;
    protected Gis_cmd_InsertDescription _descriptionSwitch;

    /// <summary>
    /// contents is created here, so it already exists when InitSwitches binds contents.Update
    /// during Initialize.
    /// </summary>
    public OTKx_utwardzone_cmd() : base() {
      nawierzchnia = new WybieraczNawierzchni(txts);
      contents = new OTKx_NawierzchniaAttributeText();
    }

    /// <summary>
    /// Only UserBreak becomes UserBreakError. Other statuses let the command go on.
    /// </summary>
    protected void AskForSurface(object sender, EventArgs e) {
      if (nawierzchnia.Select() == ErrorStatus.UserBreak) throw new UserBreakError();
    }

    protected override Gis_cmd_Switch createDescriptionSwitch() {
      // Uses _etykieta rather than descriptionDecorator, so _etykieta must be set before
      // Initialize runs.
      _descriptionSwitch = new Gis_cmd_InsertDescription(_etykieta, txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts));
      _descriptionSwitch.FormatWillStart += new EventHandler<EventArgs>(contents.Update);
      return _descriptionSwitch;
    }
    protected override Decorator descriptionDecorator {
      get { return null; }
    }
  }

}
