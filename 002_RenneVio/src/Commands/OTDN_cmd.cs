/*
 * Registers OTDN, adding to the inherited switches an option to draw the feature as a line with
 * the DeOtdnLine decorator that poligon returns.
 */
using Library;
using RenneVio.services;
using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;
namespace RenneVio.Commands
{
    class OTDN_cmd:OTDx_cmd
    {
        DeOtdnLine otdn;
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTDN")]
        public static void OTDN()
        {
            new OTDN_cmd().Evaluate(); 
        }
       protected OTDN_cmd() : base() { otdn = new DeOtdnLine(); }
        protected override Decorator poligon
        {
            get { return otdn; }
        }
        protected override void initSwitches()
        {
            base.initSwitches();
            // Reads poligon, so the line switch uses the same otdn instance that the base class
            // sees.
            _switches.Add(new Gis_cmd_DrawLine(this.txts.get("IDS_AsLine_KWORD"), poligon, txts));
        }
    }
}
