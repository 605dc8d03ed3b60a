/*
 * Registers the EGBP command, pairing a DeEgbp built from the line-type path with a description
 * decorator whose text comes from one user prompt.
 */
using RenneVio.Decorators;
using RenneVio.Commands;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    class EGBP_cmd : Gis_PoligonOrDescription_cmd
    {
        private EGBP_cmd() { }
        [CommandMethod("EGBP")]
        public static void EGBP()
        {
            new EGBP_cmd().Evaluate();
        }
        protected override Decorator decorator => new DeEgbp(PlugInApplication.Appdata.LinetypesPath);

        /// <summary>
        /// A new UserInputText, with true as its second argument, is created on every read of this
        /// property.
        /// </summary>
        protected override Decorator descriptionDecorator => new DeEgbp_Description(new UserInputText(txts.get("IDS_Egbp_desc_Prompt"), true));
    }
}
