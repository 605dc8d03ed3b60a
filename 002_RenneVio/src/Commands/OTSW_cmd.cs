/*
 * Registers OTSW, whose DeOtsw decorator is built from the symbol parts templates. InitSwitches
 * replaces the base switches instead of extending them, because base.InitSwitches is never called.
 * Only polygon selection and drawing a polygon with at least three vertices are offered.
 */
using ZwSoft.ZwCAD.Runtime;

using BDOT500.Model;
using BDOT500.DataModel;

using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;


namespace RenneVio.Commands
{
    internal class OTSW_cmd : OTSx_cmd
    {
        DeOtsw otsw;

        [CommandMethod("OTSW")]
        public static void OTSW()
        {
            new OTSW_cmd().Evaluate();
        }

        private OTSW_cmd()
        {
            otsw = new DeOtsw(PlugInApplication.Appdata.SymbolsPartsTemplates);
        }
        
        override protected Decorator decorator { get { return otsw;} }

        protected override void InitSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(decorator, txts));
            _switches.Add(new Gis_cmd_DrawLineWithAtLeast3Vertices(txts.get("IDS_DrawPolygon_KWORD"), decorator, txts));
        }
    }
}
