/*
 * Registers the EGBL command and runs the inherited Evaluate with two decorators: a DeEgbl built
 * from the line-type path, and a description decorator whose text comes from EGBL_TextProvider.
 */
using RenneVio.Decorators;
using RenneVio.Commands;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    class EGBL_cmd : Gis_PoligonOrDescription_cmd
    {
        private EGBL_cmd() { }
        [CommandMethod("EGBL")]
        public static void EGBL()
        {
            new EGBL_cmd().Evaluate();
        }
        protected override Decorator decorator => new DeEgbl(PlugInApplication.Appdata.LinetypesPath);
        protected override Decorator descriptionDecorator => new DeEgbl_Description(new EGBL_TextProvider());
    }
    class EGBL_TextProvider : TextProvider
    {
        public string Message {
            get {
                Library.ITextProvider texts = new RenneVioTexts();
                TextProvider p1 = new UserInputText(texts.get("IDS_Egbl_desc_pierwszy_Prompt"), false);
                TextProvider p2 = new UserInputText(texts.get("IDS_Egbl_desc_drugi_Prompt"), false);
                // Every read of Message builds a new text source and two providers, then joins
                // their messages with a slash, so "x" and "y" give "x/y".
                return p1.Message + "/" + p2.Message;
                
            }
        }
    }
}
