using System;
using ZwSoft.ZwCAD.DatabaseServices;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWLibrary
{
    /// <summary>
    /// One transaction of the active document, started and committed on request; failures of the
    /// commit go to the logger.
    /// </summary>
    public class Transactionable
    {
        private readonly IZWLogger _log;

        public Transactionable(IZWLogger log)
        {
            _log = log;
        }

        public Transaction Tr { get; private set; }

        public event EventHandler<TransactionEventArgs> TransactionStarted;
        public event EventHandler<TransactionEventArgs> TransactionCommited;

        public void StartTransaction()
        {
            Tr = Application.DocumentManager.MdiActiveDocument.TransactionManager.StartTransaction();
            TransactionStarted?.Invoke(this, new TransactionEventArgs(Tr));
        }

        /// <summary>Commits and ends the transaction; one already disposed (ended by its user) is left alone.</summary>
        public void CommitTransaction()
        {
            if (Tr == null || Tr.IsDisposed) return;
            try
            {
                Tr.Commit();
                TransactionCommited?.Invoke(this, new TransactionEventArgs(Tr));
            }
            catch (Exception e)
            {
                _log.Print(e.Message);
            }
            finally
            {
                Tr.Dispose();
            }
        }
    }
}
