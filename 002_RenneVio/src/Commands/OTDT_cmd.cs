/*
 * Registers OTDT, wiring the fontanna record's Save to the DeOtdt decorator and adding A and B
 * point insertions after the inherited switches.
 */
using Library;
using RenneVio.services;
using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;
namespace RenneVio.Commands
{
    /// <summary>
    /// Fountain command; its record is saved on decoration complete, with A and B point
    /// variants.
    /// </summary>
    class OTDT_cmd:OTDx_cmd
    {
        DeOtdt otdt;
        OTDT_cmd():base()
        {
            otdt = new DeOtdt();
            data = new DeDataOTRdzB(global::BDOT500.DataModel.OT_RodzajBudowli.fontanna, cmdname());
            // The handler binds to the data instance assigned on the line above, so that
            // assignment must precede it.
            otdt.DecorationComplete += this.data.Save;
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTDT")]
        public static void OTDT()
        {
            new OTDT_cmd().Evaluate();
        }
        protected override Decorator poligon
        {
            get { return otdt; }
        }
        protected override void initSwitches()
        {
            base.initSwitches();
            // A is added before B, so the two keyword options keep this order after the inherited
            // switches.
            _switches.Add(new Gis_cmd_InsertPoint(this.txts.get("IDS_OTDT_A_KWORD"), new DeOtdt_A_Punkt(), txts));
            _switches.Add(new Gis_cmd_InsertPoint(this.txts.get("IDS_OTDT_B_KWORD"), new DeOtdt_B_Punkt(), txts));
        }

       
    }
}
