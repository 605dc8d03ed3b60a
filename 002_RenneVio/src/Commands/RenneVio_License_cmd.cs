using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;

#if ZWCAD
using HostMgd.ApplicationServices;
#else
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
#endif

namespace RenneVio.Commands
{
    class RenneVio_License_cmd : RenneVio_cmd
    {
        private const string _cmd = "RenneVio_License";

        public override string cmdname()
        {
            return _cmd;
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("RenneVio_License")]
        public static void BDOT500()
        {
            new RenneVio_License_cmd().Initialize();
        }

        protected override ZwSoft.ZwCAD.Runtime.ErrorStatus Initialize()
        {
            if (base.Initialize() == ZwSoft.ZwCAD.Runtime.ErrorStatus.NotLicensed)
            {
                ZWPrinter.Print("RenneVio license is inactive");
            }
            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }

        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Evaluate()
        {
            
            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }
    }
}
