/*
 * Registers OTDK with two switches: select an existing polygon, or draw one through
 * Gis_cmd_DrawOTDK. Both feed the single otdk decorator.
 */
using Library;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
namespace RenneVio.Commands
{
    class OTDK_cmd:OTDx_cmd
    {
       DeOtdk otdk;
       protected OTDK_cmd() : base() { otdk = new DeOtdk(); }
       [ZwSoft.ZwCAD.Runtime.CommandMethod("OTDK")]
       public static void OTDK()
       { new OTDK_cmd().Evaluate();}
        protected override Decorator poligon
        {
            get { return otdk; }
        }
        protected override void initSwitches()
        {
            var sciezka = PlugInApplication.Appdata.LinetypesPath;
            // base.initSwitches is not called, so the inherited switches are not offered.
            _switches.Add(new Gis_cmd_SelectPolygon(otdk, txts));
            _switches.Add(new Gis_cmd_DrawOTDK(txts.get("IDS_DrawPolygon_KWORD"), otdk, txts));
        }
    }

    /// <summary>
    /// Circle drawer for OTDK that passes 2 as the last base argument, where OTDC and OTDO pass 0.
    /// Its Ask only forwards to the base.
    /// </summary>
    class Gis_cmd_DrawOTDK : Gis_cmd_DrawCircle
    {
        public Gis_cmd_DrawOTDK(string kword, Decorator decorator, ITextProvider txts)
            : base(kword, decorator, txts, 2)
        {
        }
        public override ZwSoft.ZwCAD.EditorInput.PromptStatus Ask(string promptKWords, string globalKWords)
        {
            return base.Ask(promptKWords, globalKWords);
        }
    }
}
