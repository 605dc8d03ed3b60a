/*
 * Defines two stairs switches that behave like their polygon bases. The selection switch passes
 * any non-OK result from polygon selection straight through. The drawing switch hooks into the
 * EntityDrawn step of Gis_cmd_DrawPolygon, which runs after the outline is drawn and before the
 * vertex check and formatting.
 */
using ZwSoft.ZwCAD.DatabaseServices;

using RenneVio.Decorators;
using RenneVio.model;
using RenneVio.BDOT500;
using RenneVio.services;

using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using System.Windows.Forms;

using ZWLibrary;
using ZwSoft.ZwCAD.ApplicationServices;

namespace RenneVio.Commands
{
    class Gis_cmd_SelectStairs : Gis_cmd_SelectPolygon
    {
        public Gis_cmd_SelectStairs(Decorator decorator, Library.ITextProvider ts) : base(decorator, ts) { }

        public override ErrorStatus Selected()
        {
            ErrorStatus error = base.Selected();
            if (error != ErrorStatus.OK)
            {
                return error;
            }

            return ErrorStatus.OK;
        }
    }

    class Gis_cmd_DrawStairs : Gis_cmd_DrawPolygon
    {
        /// <summary>
        /// The short constructor takes the polygon keyword from the text provider.
        /// </summary>
        public Gis_cmd_DrawStairs(Decorator decorator, Library.ITextProvider ts) : this(ts.get("IDS_AsPolygon_KWORD"), decorator, ts) { }

        public Gis_cmd_DrawStairs(string kword, Decorator decorator, Library.ITextProvider ts) : base(kword, decorator, ts) { }


        /// <summary>
        /// Any non-OK result returned here makes Gis_cmd_DrawPolygon.Draw stop before the decorator
        /// runs.
        /// </summary>
        public override ErrorStatus EntityDrawn()
        {
            ErrorStatus err = base.EntityDrawn();
            if (err != ErrorStatus.OK)
            { return err; }

            return ErrorStatus.OK;
        }
    }
}
