/*
 * Registers the EGDE command, pairing a new DeEgde with a description decorator whose text comes
 * from one user prompt.
 */
using RenneVio.services;
using RenneVio.Decorators;
using RenneVio.Commands;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    class EGDE_cmd : Gis_PoligonOrDescription_cmd
    {
        private EGDE_cmd() { }
        [CommandMethod("EGDE")]
        public static void EGDE()
        {
            new EGDE_cmd().Evaluate();
        }
        /// <summary>
        /// The provider is rebuilt on every read, so each DeEgde_Description gets its own instance.
        /// </summary>
        private TextProvider txt => new UserInputText(txts.get("IDS_Egde_descPrompt"), true);
        protected override Decorator decorator => new DeEgde();
        protected override Decorator descriptionDecorator => new DeEgde_Description(txt);
    }
}
