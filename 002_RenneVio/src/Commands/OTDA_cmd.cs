/*
 * Registers OTDA. The command instance builds its DeOtda polygon decorator and a DeDataOTRdzB
 * record, and ties saving of the record to the end of decoration. It then adds a rectangle switch
 * and a rotated-point switch after the inherited ones.
 */
using Library;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using System.Windows.Forms;
using RenneVio.BDOT500;
namespace RenneVio.Commands
{
    /// <summary>
    /// Shelter (wiata) command; its attribute record is saved when the polygon decoration
    /// completes.
    /// </summary>
    class OTDA_cmd:OTDx_cmd
    {
        DeOtda otda;
        protected OTDA_cmd():base()
        {
            otda = new DeOtda(PlugInApplication.Appdata.LinetypesPath);
            data = new DeDataOTRdzB(global::BDOT500.DataModel.OT_RodzajBudowli.wiata, cmdname());
            // The handler binds to the data instance assigned just above, so the record must exist
            // before this line; assigning a new data object later would not change what gets
            // saved.
            otda.DecorationComplete += this.data.Save;
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTDA")]
        public static void OTDA()
        {
            new OTDA_cmd().Evaluate();
        }
        protected override Decorator poligon
        {
            get { return otda; }
        }
        protected override void initSwitches()
        {
            // The inherited switches are added first, so these two follow them in _switches.
            base.initSwitches();
            _switches.Add(new Gis_cmd_Rectangle(this.txts.get("IDS_Prostokatny_KWORD"), poligon, txts, new services.DrawRectangle.RectangleSymbolParams(4, 2, "OTDA")));
            _switches.Add(new Gis_cmd_InsertRotatedPoint(this.txts.get("IDS_OTDA_KWORD"), new DeOtdaPunkt(PlugInApplication.Appdata.SymbolsPartsTemplates),txts));
        } 
    }
}
