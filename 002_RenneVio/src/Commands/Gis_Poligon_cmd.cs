/*
 * Base for commands that create a polygon feature either by selecting an existing polyline or by
 * drawing one, both styled by the subclass's decorator. Evaluate fills the switch list before
 * handing control to the base command.
 */
using Library;
using BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.Commands
{
    abstract class Gis_Poligon_cmd : Gis_Obiect_cmd
    {
        protected Gis_cmd_DrawPolygon drawSwitch;
        protected Gis_cmd_SelectPolygon selectSwitch;
        protected abstract Decorator decorator { get; }

        override public ZwSoft.ZwCAD.Runtime.ErrorStatus Evaluate()
        {
            initSwitches();
            ZwSoft.ZwCAD.Runtime.ErrorStatus baseResult = base.Evaluate();
            if (baseResult != ZwSoft.ZwCAD.Runtime.ErrorStatus.OK)
            {
                return baseResult;
            }
            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }

        virtual protected void initSwitches()
        {
            drawSwitch = new Gis_cmd_DrawPolygon(txts.get("IDS_DrawPolygon_KWORD"), decorator, txts);
            selectSwitch = new Gis_cmd_SelectPolygon(decorator, txts);
            // The select switch is added first; in Gis_cmd_Switches the first entry is the one
            // ActivateDefault returns to.
            _switches.Add(selectSwitch);
            _switches.Add(drawSwitch);
        }
    }
}
