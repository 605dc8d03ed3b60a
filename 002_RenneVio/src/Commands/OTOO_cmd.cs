/*
 * Registers OTOO, whose single DeOtoo decorator, built from the linetype parts templates, drives
 * both a select-polygon switch and a draw-polygon switch. The switches are added in Initialize,
 * and only after the base initialization returns OK.
 */
using ZwSoft.ZwCAD.Runtime;

using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    internal class OTOO_cmd : Gis_Obiect_cmd
    {
        DeOtoo otoo;

        protected OTOO_cmd()
        {
            otoo = new DeOtoo(PlugInApplication.Appdata.LinetypesPartsTemplates);
        }

        [CommandMethod("OTOO")]
        public static void OTOO()
        {
            new OTOO_cmd().Evaluate();
        }

        protected override ErrorStatus Initialize()
        {
            ErrorStatus ret = base.Initialize();
            // On any status other than OK, the base status is returned and no switches are added.
            if (ret != ErrorStatus.OK)
                return ret;
            initSwitches();
            return ErrorStatus.OK;
        }

        protected virtual void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(otoo, txts));
            _switches.Add(new Gis_cmd_DrawLine(txts.get("IDS_DrawPolygon_KWORD"), otoo, txts));
        }
    }
}
