/*
 * Registers OTKL with a DeOtkl decorator built from the linetype parts templates, and adds to the
 * inherited switches a line drawer that requires at least three vertices.
 */
using Library;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
namespace RenneVio.Commands
{
    class OTKL_cmd:OTKx_cmd
    {
        DeOtkl otkl;
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTKL")]
        public static void OTKL()
        {
            new OTKL_cmd().Evaluate();
        }
        protected OTKL_cmd() : base()
        {
            otkl = new DeOtkl(PlugInApplication.Appdata.LinetypesPartsTemplates);
        }
        protected override void initSwitches()
        {
            base.initSwitches();
            // Reads decorator, so the drawer shares the otkl instance.
            _switches.Add(new Gis_cmd_DrawLineWithAtLeast3Vertices(txts.get("IDS_AsLine_KWORD"), decorator, txts));
        }
        protected override Decorator decorator
        {
            get { return otkl; }
        }
    }
}
