  /*
   * Adds a level prompt to select and draw, and appends a description switch after them.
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

  abstract class OTB_Kondygnacja_cmd : OTBx_bud_cmd {
    protected LevelSelector levelSelector;
    protected BDOT500FeatureAttributeText contents ;

    /// <summary>
    /// Any status other than OK, not only a cancel, is turned into UserBreakError.
    /// </summary>
    protected void AskForBlokLevel(object sender, EventArgs e) {
      if (levelSelector.Select() != ErrorStatus.OK) throw new UserBreakError();
    }
    protected override void initSwitches() {
      base.initSwitches();
      // These are added after base.initSwitches, so on each switch AskForBudynek runs before
      // AskForBlokLevel.
      _selectSwitch.FormatWillStart += new EventHandler<EventArgs>(AskForBlokLevel);
      _drawSwitch.FormatWillStart += new EventHandler<EventArgs>(AskForBlokLevel);
      
      _descriptionSwitch = new Gis_cmd_InsertDescription(_etykieta, txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts));
      // contents must be set before Initialize because its Update is bound here. It then runs
      // before the description switch starts.
      _descriptionSwitch.FormatWillStart += new EventHandler<EventArgs>(contents.Update);
      _switches.Add(_descriptionSwitch);
    }
  }
}
