/*
 * Abstract base for GESUT point commands. Once the inherited initialization returns OK, it
 * registers one insert-point switch built from the subclass's point decorator and the command
 * texts.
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
    internal abstract class SUEx_cmd : Gis_Obiect_cmd
    {
        protected DeDataGESSUE data;

        protected SUEx_cmd() { }

        protected override ErrorStatus Initialize()
        {
            ErrorStatus status = base.Initialize();
            if (status != ErrorStatus.OK) return status;
            // Runs only after base setup succeeds, so a failed base leaves _switches as it was.
            initSwitches();
            return ErrorStatus.OK;
        }

        protected virtual void initSwitches()
        {
            _switches.Add(new Gis_cmd_InsertPoint(point, txts));
        }

        /// <summary>
        /// Each subclass supplies the decorator that the switch inserts.
        /// </summary>
        protected abstract Decorator point { get;  }
     
    }
}
