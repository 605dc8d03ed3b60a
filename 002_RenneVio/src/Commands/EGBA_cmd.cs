/*
 * Registers the EGBA command and runs the inherited Evaluate with two decorators: a DeEgba built
 * from the line-type path, and a description decorator whose text comes from EGBA_TextProvider.
 */
using RenneVio.Decorators;
using RenneVio.Commands;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    class EGBA_cmd : Gis_PoligonOrDescription_cmd
    {
        private EGBA_cmd() { }
        [CommandMethod("EGBA")]
        public static void EGBA()
        {
            new EGBA_cmd().Evaluate();
        }
        protected override Decorator decorator => new DeEgba(PlugInApplication.Appdata.LinetypesPath);
        protected override Decorator descriptionDecorator => new DeEgba_Description(new EGBA_TextProvider());
    }
    class EGBA_TextProvider : TextProvider
    {
        public string Message
        {
            get
            {
                Library.ITextProvider texts = new RenneVioTexts();
                TextProvider p1 = new UserInputText(texts.get("IDS_Egba_desc_pierwszy_Prompt"), false);
                TextProvider p2 = new UserInputText(texts.get("IDS_Egba_desc_drugi_Prompt"), false);
                // Every read of Message builds new providers and joins their two messages with a
                // slash, so messages "x" and "y" give "x/y".
                return p1.Message + "/" + p2.Message;

            }
        }
    }
}
