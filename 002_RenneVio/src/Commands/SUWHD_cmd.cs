/*
 * Registers the SUWHD command, which builds a Gis_Obiect_cmd whose switch list gets one
 * insert-point step using a DeSuwdPunkt decorator, then calls Evaluate.
 */
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.DataModel;
using Library;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.Commands
{
    class SUWHD_cmd : Gis_Obiect_cmd
    {
        SUWHD_cmd() : base()
        {
            _switches.Add(
            new Gis_cmd_InsertPoint(
                new RenneVio.BDOT500.DeSuwdPunkt(),
                txts
                   ));
        }

        [CommandMethod("SUWHD")]
        public static void SUWD()
        {
            SUWHD_cmd cmd = new SUWHD_cmd();
            cmd.Evaluate();
        }
    }
}
