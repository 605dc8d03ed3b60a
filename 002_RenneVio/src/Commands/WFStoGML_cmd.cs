using RenneVio.services;
using RenneVio.services.Drawers;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;

#if ZWCAD
using HostMgd.ApplicationServices;
#else
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
#endif


namespace RenneVio.Commands
{
    #region Klasa dla polecenia: XML_Import
    /// <summary>        
    /// Konkretna implementacja obsługi polecenia: XML_Import
    /// </summary>
    public class WFStoGML_cmd : XmlImporter_cmd
    {
        #region Zmienne    
        // obowiązkowa stała, nazwa polecenia
        private const string _cmd = "XML_Import";

        #endregion

        #region Konstruktory


        #endregion

        #region Metody

        [CommandMethod("XML_Import")]
        public static void BDOT500()
        {
            WFStoGML_cmd cmd = new WFStoGML_cmd();
            cmd.importCounter = 0;
            if (cmd.Initialize() != ErrorStatus.OK) return;
            cmd.Evaluate();
        }

        public override string cmdname()
        {
            return _cmd;
        }
        #endregion
    }
    #endregion
}
