/*
 * Registers the EGKK command, pairing a DeEgkk built from the line-type path with a description
 * decorator whose text comes from a keyword prompt.
 */
using System.Collections.Generic;
using RenneVio.Decorators;
using RenneVio.Commands;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    class EGKK_cmd : Gis_PoligonOrDescription_cmd
    {
        private EGKK_cmd() { }
        [CommandMethod("EGKK")]
        public static void EGKK()
        {
            new EGKK_cmd().Evaluate();
        }


        private TextProvider txt {
            get
            {
                // The list is rebuilt on every read of txt and handed to UserInputKWORD together
                // with the prompt text; it holds eleven strings, matched as written.
                List<string> words = new List<string>() {
                    "I", "II", "III", "IIIa", "IIIb", "IV", "IVa", "IVb", "V", "VI", "VIz"
                };
                return new UserInputKWORD(txts.get("IDS_Egkk_descPrompt"), words);
            }
        }
        protected override Decorator decorator => new DeEgkk(PlugInApplication.Appdata.LinetypesPath);
        protected override Decorator descriptionDecorator => new DeEgkk_Description(txt);
    }
}
