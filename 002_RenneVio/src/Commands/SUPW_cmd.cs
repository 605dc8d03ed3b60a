/*
 * Registers the SUPW command. One DeSupw serves polygon selection and drawing, three point
 * decorators are each offered under their own keyword, and descriptions take text the user types.
 */
using RenneVio.BDOT500;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;

namespace RenneVio.Commands
{
    class SUPW_cmd : SUPx_cmd
    {
        private DeSupw supw;
        private DeSupwOkragly supwOkragly;
        private DeSupwkwadratowy supwkwadratowy;
        private DeSupwProstokatny supwProstokatny;

        protected SUPW_cmd() : base()
        {
            _ = PlugInApplication.Appdata.LinetypesPath;
            supw = new DeSupw();
            supwOkragly = new DeSupwOkragly();
            supwkwadratowy = new DeSupwkwadratowy();
            supwProstokatny = new DeSupwProstokatny();
        }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(supw, txts));
            _switches.Add(new Gis_cmd_DrawPolygon(kword: txts.get("IDS_DrawPolygon_KWORD"), decorator: supw, ts: txts));
            // Each of the three point switches has its own keyword text, so the user chooses the
            // point variant by keyword.
            _switches.Add(new Gis_cmd_InsertPoint(txts.get("IDS_SUPW_Okragly_KWORD"), supwOkragly, txts));
            _switches.Add(new Gis_cmd_InsertPoint(txts.get("IDS_SUPW_Kwadratowy_KWORD"), supwkwadratowy, txts));
            _switches.Add(new Gis_cmd_InsertPoint(txts.get("IDS_SUPW_Prostokatny_KWORD"), supwProstokatny, txts));
            // Each run builds a new SUPW_TextProvider, so the description text comes from the
            // prompt rather than from a fixed value.
            _switches.Add(new Gis_cmd_InsertDescription(new DeSupw_Description(new SUPW_TextProvider(txts)), txts));
        }

        [CommandMethod("SUPW")]
        public static void SUPW()
        {
            new SUPW_cmd().Evaluate();
        }
    }
    /// <summary>
    /// Supplies description text through a user prompt built from IDS_description_Prompt, passing
    /// false as the second base argument.
    /// </summary>
    class SUPW_TextProvider : UserInputText
    {
        public SUPW_TextProvider(Library.ITextProvider txts) : base(txts.get("IDS_description_Prompt"), false)
        {
        }
    }
}
