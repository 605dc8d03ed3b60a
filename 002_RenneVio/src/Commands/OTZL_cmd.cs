/*
 * Registers the OTZL command on Gis_Obiect_cmd; after the base constructor runs, its constructor
 * adds a single insert-point switch that uses a new DeOtzlPunkt.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    using global::BDOT500.DataModel;

    class OTZL_cmd : Gis_Obiect_cmd
    {

        [CommandMethod("OTZL")]
        public static void OTZL()
        {
            new OTZL_cmd().Evaluate();
        }
        private OTZL_cmd() : base()
        {
            _switches.Add(new Gis_cmd_InsertPoint(new DeOtzlPunkt(), txts));
        }
    }
}
