/*
 * Registers the SUPK command and defines its circle-drawing switch. One DeSupk is shared by
 * selection and the custom circle switch, and a separate point decorator is offered under the
 * symbol keyword.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUPK_cmd : SUPx_cmd
    {
        private DeSupkPunkt supkPoint;
        private DeSupk supk;

        protected SUPK_cmd() : base()
        {
            _ = PlugInApplication.Appdata.LinetypesPath;
            supk = new DeSupk();
            supkPoint = new DeSupkPunkt();
        }

        [CommandMethod("SUPK")]
        public static void SUPK()
        {
            new SUPK_cmd().Evaluate();
        }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(supk, txts));
            // Gis_cmd_DrawSUPK differs from Gis_cmd_DrawCircle only in fixing the last constructor
            // argument at 0.0, where SUKS passes minR 1.
            _switches.Add(new Gis_cmd_DrawSUPK(txts.get("IDS_DrawPolygon_KWORD"), supk, txts));
            _switches.Add(new Gis_cmd_InsertPoint(txts.get("IDS_AsSymbol_KWORD"), supkPoint, txts));
        }
    }

    /// <summary>
    /// Wykreślanie dla SUPK
    /// </summary>
    class Gis_cmd_DrawSUPK : Gis_cmd_DrawCircle
    {
        /// <param name="txts">Obiekt podający teksty użytkownikowi</param>
        public Gis_cmd_DrawSUPK(string kword, Decorator decorator, Library.ITextProvider txts) : base(kword, decorator, txts, 0.0)
        {
        }
    }
}
