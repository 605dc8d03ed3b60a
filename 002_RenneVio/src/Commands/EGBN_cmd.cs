/*
 * Registers the EGBN command, pairing a new DeEgbn with a description decorator that is fed by a
 * single UserInputText prompt.
 */
using RenneVio.Decorators;
using RenneVio.Commands;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    class EGBN_cmd : Gis_PoligonOrDescription_cmd
    {
        private EGBN_cmd() { }
        [CommandMethod("EGBN")]
        public static void EGBN()
        {
            new EGBN_cmd().Evaluate();
        }
        /// <summary>
        /// The provider is created again on every read, so each description decorator gets its own
        /// instance.
        /// </summary>
        private TextProvider txt => new UserInputText(txts.get("IDS_Egbn_desc_Prompt"), true);

        protected override Decorator decorator => new DeEgbn();

        protected override Decorator descriptionDecorator => new DeEgbn_Description(txt);
    }
}
