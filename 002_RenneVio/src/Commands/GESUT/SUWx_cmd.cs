/*
 * Abstract base for GESUT commands. Once the inherited initialization returns OK, it adds an
 * insert-point switch built from the decorator the subclass gives and the texts.
 */
using RenneVio.Decorators;
using RenneVio.Commands;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;





namespace RenneVio.Commands.GESUT
{
    internal abstract class SUWx_cmd : Gis_Obiect_cmd
    {
        protected SUWx_cmd() { }

        protected override ErrorStatus Initialize()
        {
            ErrorStatus status = base.Initialize();
            if (status != ErrorStatus.OK) return status;
            // Skipped when base setup fails, so no switch is added then.
            initSwitches();
            return ErrorStatus.OK;
        }

        protected virtual void initSwitches()
        {
            _switches.Add(new Gis_cmd_InsertPoint(point, txts));
        }

        protected abstract Decorator point { get; }
    }
}
