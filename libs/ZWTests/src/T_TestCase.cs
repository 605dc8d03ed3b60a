using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWTests
{
    /// <summary>
    /// One test run inside the drawing: Initialize, Evaluate, Finalize. It fails when a step
    /// throws (a failed ZWAssert included) or when Initialize or Finalize does not return OK.
    /// </summary>
    public abstract class T_TestCase
    {
        /// <summary>The transaction of the test, started by startTransaction.</summary>
        protected internal Transaction tr;

        public virtual ErrorStatus Initialize()
        {
            return ErrorStatus.OK;
        }

        public virtual void Evaluate()
        {
        }

        public virtual ErrorStatus Finalize()
        {
            return ErrorStatus.OK;
        }

        protected void startTransaction()
        {
            tr = Application.DocumentManager.MdiActiveDocument.TransactionManager.StartTransaction();
        }

        /// <summary>Adds a new entity to the current space in the test's transaction.</summary>
        protected void Add(Entity entity)
        {
            ZWDrawer.Add(entity, tr);
        }

        protected void Print(string message)
        {
            ZWPrinter.Print(message);
        }
    }
}
