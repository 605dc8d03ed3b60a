/*
 * Provides a drawing switch under the lamp keyword that draws through the DrawEntity it is given.
 * Draw passes on the status of the base Draw.
 */
namespace RenneVio.Commands
{
    using Library;
    using RenneVio.BDOT500;
    using RenneVio.services;
    using ZwSoft.ZwCAD.Runtime;
    using zwadd = ZwSoft.ZwCAD.ApplicationServices;

    internal class Gis_cmd_DrawLamp : Gis_cmd_Drawn_Entity_Switch
    {
        public Gis_cmd_DrawLamp(DrawEntity sketch, Decorators.Decorator decorator, ITextProvider ts) : base(ts.get("IDS_LampDraw_KWORD"), decorator, ts)
        {
            // drawer is inherited and is what the base Draw uses to produce the entity.
            this.drawer = sketch;
        }
        public override ErrorStatus Draw()
        {
            // The check below returns the same status either way, so the result equals the base
            // result.
            ErrorStatus errorStatus = base.Draw();
            if (errorStatus != ErrorStatus.OK)
            {
                return errorStatus;
            }
            return ErrorStatus.OK;
        }
    }
}
