/*
 * Registers the EGUG command, pairing a DeEgug built from the line-type path with a description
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
    class EGUG_cmd : Gis_PoligonOrDescription_cmd
    {
        [CommandMethod("EGUG")]
        public static void EGUG()
        {
            new EGUG_cmd().Evaluate();
        }


        private TextProvider txt {
            get {
                // The list holds twenty-five strings and is rebuilt on every read; case is kept as
                // written, for example lowercase "dr", and it includes the non-ASCII "Ł".
                List<string> words = new List<string>() {
"R", "S", "Ł", "Ps", "Br", "Lzr", "Wsr", "W", "N", "Ls", "Lz", "B", "Ba", "Bi", "Bp", "Bz", "K", "dr", "Tk", "Ti", "Tp", "Wm", "Wp", "Ws", "Tr" 
                };
                return new UserInputKWORD(txts.get("IDS_Egug_descPrompt"), words);
            }
        }
        protected override Decorator decorator => new DeEgug(PlugInApplication.Appdata.LinetypesPath);
        protected override Decorator descriptionDecorator => new DeEgug_Description(txt);
    }
}
