  /*
   * Point-insertion command base. It asks for an elevation whenever any switch is activated and
   * offers insert as its only switch.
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

  class OT_Rzedna_cmd : Gis_Obiect_cmd {
    protected IElevationProvider elevation;
    protected Gis_cmd_InsertPoint insert;
    protected DeEtykieta label; 

    protected OT_Rzedna_cmd() : base() { 
      // _switches must already exist when this constructor body runs.
      _switches.SwitchActivated += OnSwitchActicated;
    }

    protected void OnSwitchActicated(object sender, EventArgs e) {
      // elevation must be a UserInputElevation here, since the as-cast gives null for any other
      // provider. Only UserBreak aborts the command.
      if((elevation as services.ElevationProvider.UserInputElevation).Ask() == ErrorStatus.UserBreak) throw new UserBreakError();
    }

    protected override ErrorStatus Initialize() {
      ErrorStatus __result = base.Initialize();
      if (__result != ErrorStatus.OK) return __result;
      initSwitches();
      return ErrorStatus.OK;
    }

    protected virtual void initSwitches() {
      // insert must be set before Initialize, because it is the one switch added here.
      _switches.Add(insert);
    }
  }
}
