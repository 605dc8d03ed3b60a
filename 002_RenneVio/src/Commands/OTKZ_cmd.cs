/*
 * Registers OTKZ, which decorates polygons with DeOtkzPoligon and adds a two-point line option
 * that uses DeOtkzLine. Both decorators read their linetype paths from PlugInApplication.Appdata,
 * and DeOtkzLine also reads the parts templates. Gis_cmd_DrawOTKZBy2Points reuses the two-point
 * line switch and only changes its begin and end point prompts.
 */
using ZwSoft.ZwCAD.Runtime;

using BDOT500.Model;
using RenneVio.BDOT500;

using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.Commands
{
    internal class OTKZ_cmd : OTKx_cmd
    {
        DeOtkzPoligon otkz;
        DeOtkzLine otkzLine;

        [CommandMethod("OTKZ")]
        public static void OTKZ()
        {
            new OTKZ_cmd().Evaluate();
        }

        protected OTKZ_cmd()
        {
            otkz = new DeOtkzPoligon(PlugInApplication.Appdata.LinetypesPath);
            otkzLine = new DeOtkzLine(PlugInApplication.Appdata.LinetypesPath, PlugInApplication.Appdata.LinetypesPartsTemplates);
        }

        protected override void initSwitches()
        {
            base.initSwitches();
            // Added after the base switches; its keyword text comes from IDS_AsLine_KWORD, and it
            // draws with the line decorator, not the polygon one.
            _switches.Add(new Gis_cmd_DrawOTKZBy2Points(txts.get("IDS_AsLine_KWORD"), line, txts));
        }

        override protected Decorator decorator { get { return otkz; } }
        protected virtual Decorator line { get { return otkzLine; } }
    }

    internal class Gis_cmd_DrawOTKZBy2Points : Gis_cmd_DrawLineBy2Points
    {
        internal Gis_cmd_DrawOTKZBy2Points(string kword, Decorator decorator, Library.ITextProvider ts): base(kword, decorator, ts)
        {            
        }
        /// <summary>
        /// The prompt text is fetched from texts on every read, not cached.
        /// </summary>
        protected override string beginPrompt { get => texts.get("IDS_OTZK_Pick_BeginPoint_Prompt"); }
        protected override string nextPrompt { get => texts.get("IDS_OTZK_Pick_EndPoint_Prompt"); }
    }
}
