/*
 * Registers the OTZG command on Gis_Obiect_cmd; its constructor, which runs after the base
 * constructor, adds one insert-point switch that uses a new DeOtzgPunkt.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    using BDOT500;
    using global::BDOT500.DataModel;
    class OTZG_cmd : Gis_Obiect_cmd
    {

        [CommandMethod("OTZG")]
        public static void OTZG()
        {
            new OTZG_cmd().Evaluate();
        }
        private OTZG_cmd() : base()
        {
            _switches.Add(new Gis_cmd_InsertPoint(new DeOtzgPunkt(), txts));
        }

    }
}
