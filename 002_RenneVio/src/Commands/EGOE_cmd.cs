/*
 * Registers the EGOE command, pairing a DeEgoe built from the line-type path with a description
 * decorator whose text comes from one user prompt; both are rebuilt on every read.
 */
using RenneVio.Decorators;
using RenneVio.Commands;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    class EGOE_cmd : Gis_PoligonOrDescription_cmd
    {
        private EGOE_cmd() { }
        [CommandMethod("EGOE")]
        public static void EGOE()
        {
            new EGOE_cmd().Evaluate();
        }
        private TextProvider txt => new UserInputText(txts.get("IDS_Egoe_descPrompt"), true);
        protected override Decorator decorator => new DeEgoe(PlugInApplication.Appdata.LinetypesPath);
        protected override Decorator descriptionDecorator => new DeEgoe_Description(txt);
    }
}
