/*
 * Registers the EGBJ command; apart from the decorator, everything comes from Gis_Poligon_cmd, and
 * each read of decorator yields a new DeEgbj built without a line-type path.
 */
using RenneVio.Commands;
using RenneVio.BDOT500;
using RenneVio.services;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ErrorStatus = ZwSoft.ZwCAD.Runtime.ErrorStatus;
using ZwSoft.ZwCAD.Runtime;
using BDOT500;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Colors;

namespace RenneVio.Commands
{
    class EGBJ_cmd : Gis_Poligon_cmd
    {
        [CommandMethod("EGBJ")]
        public static void EGBJ()
        {
            new EGBJ_cmd().Evaluate();
        }

        protected override Decorator decorator => new DeEgbj();
    }
}
