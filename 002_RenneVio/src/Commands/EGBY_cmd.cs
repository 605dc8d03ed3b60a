/*
 * Registers the EGBY command, pairing a new DeEgby with a description decorator that is fed by one
 * user text prompt.
 */
using RenneVio.Decorators;
using RenneVio.Commands;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    class EGBY_cmd : Gis_PoligonOrDescription_cmd
    {
        [CommandMethod("EGBY")]
        public static void EGBY()
        {
            new EGBY_cmd().Evaluate();
        }
        /// <summary>
        /// Unlike EGBN and EGBP, this provider passes false as its second argument, and it is
        /// rebuilt on every read.
        /// </summary>
        private TextProvider txt => new UserInputText(txts.get("IDS_Egby_desc_Prompt"), false);

        protected override Decorator decorator => new DeEgby();

        protected override Decorator descriptionDecorator => new DeEgby_Description(txt);
    }
}
