/*
 * Registers the OTBZ command on OTBx_bud_cmd. It supplies a DeOtbz decorator built from the
 * linetypes path and exposes that decorator's data record to the base class as a DeDataOTBuB.
 */
using Library;
using RenneVio.services;
using RenneVio.Decorators;
using ZWLibrary;
using RenneVio;
using RenneVio.BDOT500;
namespace RenneVio.Commands
{
    class OTBZ_cmd:OTBx_bud_cmd
    {
        DeOtbz otbz;
        protected OTBZ_cmd() : base()
        {
            otbz = new DeOtbz(PlugInApplication.Appdata.LinetypesPath);    
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTBZ")]
        public static void OTBZ()
        {
            new OTBZ_cmd().Evaluate();
        }

        protected override Decorator decorator
        {
            get
            {
                return otbz;
            }
        }

        protected override DeDataOTBuB otBuBData
        {
            // Uses as, so this yields null instead of throwing when otbz.data is not a
            // DeDataOTBuB.
            get { return otbz.data as DeDataOTBuB; }
        }

      
    }
}
