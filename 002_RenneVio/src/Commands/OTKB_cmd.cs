/*
 * Registers OTKB directly on Gis_Obiect_cmd, so it builds its own switch list. Once base
 * initialization succeeds, it offers polygon selection and drawing of a line with at least three
 * vertices, both using the DeOtkb decorator.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;
namespace RenneVio.Commands
{
    class OTKB_cmd:Gis_Obiect_cmd
    {
        DeOtkb otkb;
        protected OTKB_cmd()
            : base()
        {
            otkb = new DeOtkb(PlugInApplication.Appdata.LinetypesPartsTemplates);
        }
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTKB")]
        public static void OTKB()
        {
            new OTKB_cmd().Evaluate();
        }
        protected override ErrorStatus Initialize()
        {
            ErrorStatus res = base.Initialize();
            // Any status other than OK from the base is returned unchanged, and no switches are
            // added.
            if (res != ErrorStatus.OK)
            {
                return res;
            }
            initSwitches();
            return ErrorStatus.OK;
        }
        /// <summary>
        /// Virtual, so a subclass can change the switch list that Initialize builds.
        /// </summary>
        protected virtual void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(otkb, txts));
            _switches.Add(new Gis_cmd_DrawLineWithAtLeast3Vertices(txts.get("IDS_DrawPolygon_KWORD"), otkb, txts));
        }
    }
}
