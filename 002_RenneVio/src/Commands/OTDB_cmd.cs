/*
 * Registers OTDB on OTDx_POD_cmd with a DeOtdb decorator and a DeOtdb_Description label, and adds
 * a circle-drawing option to the inherited switches.
 */
using Library;
using RenneVio.services;
using ZWLibrary;
using System.Windows.Forms;
using RenneVio.Decorators;
using RenneVio.BDOT500;
namespace RenneVio.Commands
{
    class OTDB_cmd:OTDx_POD_cmd
    {
        DeOtdb otdb;
        protected OTDB_cmd():base()
        {
            otdb = new DeOtdb();
            _etykieta = new DeOtdb_Description();
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTDB")]
        public static void OTDB()
        {
            new OTDB_cmd().Evaluate();
        }
        protected override void InitSwitches()
        {
            base.InitSwitches();
            // The circle switch draws with the same otdb instance that the decorator property
            // returns.
            _switches.Add(new Gis_cmd_DrawCircle(this.txts.get("IDS_Okragly_KWORD"), otdb, txts,0));
        }

        protected override Decorator decorator
        {
            get { return otdb; }
        }
    }
}
