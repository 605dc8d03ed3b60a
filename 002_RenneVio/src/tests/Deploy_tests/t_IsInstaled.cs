/*
 * Prints four Appdata paths, SymbolsPath, SymbolsPartsTemplates, LinetypesPartsTemplates and
 * LinetypesPath, each after its own label, so an installation can be checked by eye; nothing is
 * asserted.
 */
using ZWTests;

namespace RenneVio.tests.Deploy_tests
{
    class t_IsInstaled : T_TestCase
    {
        public override void Evaluate()
        {
            this.Print("\n Appdata.SymbolsPath: ");
            Print(PlugInApplication.Appdata.SymbolsPath); 
            Print("\n Appdata.SymbolsPartsTemplates");
            Print(PlugInApplication.Appdata.SymbolsPartsTemplates);
            Print("\n Appdata.LinetypesPartsTemplates");
            Print(PlugInApplication.Appdata.LinetypesPartsTemplates);
            Print("\n Appdata.LinetypesPath");
            Print(PlugInApplication.Appdata.LinetypesPath);

        }
    }
}
