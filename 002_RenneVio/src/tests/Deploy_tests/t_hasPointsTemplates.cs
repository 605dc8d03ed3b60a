/*
 * Lists the immediate subfolders of Appdata.SymbolsPath, then counts every file under that path
 * and prints both between separator lines; nothing is asserted, so an empty folder still passes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BDOT500.Model;
using ZWTests;

namespace RenneVio.tests.Deploy_tests
{
    class t_hasPointsTemplates : T_TestCase
    {
        public override void Evaluate()
        {
            string symbolsPath = PlugInApplication.Appdata.SymbolsPath;
            IEnumerable<string> items = Directory.EnumerateDirectories(symbolsPath);
            Print("\n===========================");
            items.ToList().ForEach(s => bd(s));
            Print("\n===========================");


            // AllDirectories makes this count recursive, unlike the folder listing above.
            var symbols = Directory.EnumerateFiles(symbolsPath, "*.*", SearchOption.AllDirectories);

            Print("\n Znaleziono " + symbols.Count() + " plikow.");
            Print("\n===========================");
        }

        private void bd(string s)
        {
            Print("\n" + s);
        }
    }
}
