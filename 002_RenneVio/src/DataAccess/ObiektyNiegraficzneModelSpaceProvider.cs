/*
 * Reads and replaces the features kept by Map_DataStoreInModelSpace in the active drawing. Each
 * call locks the active document, runs its own transaction and commits it. With no active
 * document, GetAll returns an empty list and ReplaceAll does nothing.
 */
using System.Collections.Generic;
using RenneVio.DataAccess;
using BDOT500.DataModel;
using BDOT500.GUI.Views;
using ZWLibrary;
using RenneVio.services;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;


namespace RenneVio.DataAccess
{
    public class ObiektyNiegraficzneModelSpaceProvider : IObiektyNiegraficzneProvider
    {
        public List<FeatureBase> GetAll()
        {
            var wszystkieObiekty = new List<FeatureBase>();
            var doc = Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
            {
                // Callers always get a list, never null, even without an open drawing.
                return wszystkieObiekty;
            }
            using (var acDocLock = doc.LockDocument())
            {
                Transaction tr = doc.Database.TransactionManager.StartTransaction();
                using (tr)
                {
                    var obiektyNiegraficzne = new Map_DataStoreInModelSpace(tr).GetAllFeatures();
                    // The commit is made even though this path only reads.
                    tr.Commit();
                    wszystkieObiekty = obiektyNiegraficzne;
                }
            }
            return wszystkieObiekty;
        }

        public void ReplaceAll(List<FeatureBase> obiekty)
        {
            // A null list returns before anything is touched, but an empty list still goes through
            // RemoveFeatures and then Save with no items.
            if (obiekty == null)
            {
                return;
            }

            var doc = Application.DocumentManager.MdiActiveDocument;
            if (doc == null)
            {
                return;
            }
            using (var acDocLock = doc.LockDocument())
            {
                Transaction tr = doc.Database.TransactionManager.StartTransaction();
                using (tr)
                {
                    var obiektyNiegraficzne = new Map_DataStoreInModelSpace(tr);
                    // Removing before saving makes this a replacement rather than a merge. If
                    // either call throws, Commit is skipped and disposing the transaction discards
                    // both steps.
                    obiektyNiegraficzne.RemoveFeatures();
                    obiektyNiegraficzne.Save(obiekty);
                    tr.Commit();
                }
            }
        }
    }
}
