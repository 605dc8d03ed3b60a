/*
 * Registers the SUKL command, which offers polygon selection and two-point line drawing. Both are
 * styled by a DeSukl built from the application's linetype parts templates.
 */
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;

namespace RenneVio.Commands
{
    class SUKL_cmd : Gis_Obiect_cmd
    {
        [CommandMethod("SUKL")]
        public static void SUKL()
        {
            new SUKL_cmd().Evaluate();
        }

        protected SUKL_cmd()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(decorator, txts));
            _switches.Add(new Gis_cmd_DrawLineBy2Points(kword: txts.get("IDS_DrawPolygon_KWORD"), decorator: decorator, ts: txts));
        }
        /// <summary>
        /// Each read of this property builds a new DeSukl, so the two switches added in the
        /// constructor get separate instances.
        /// </summary>
        protected virtual Decorator decorator
        {
            get => new DeSukl(PlugInApplication.Appdata.LinetypesPartsTemplates);
        }
    }
}
