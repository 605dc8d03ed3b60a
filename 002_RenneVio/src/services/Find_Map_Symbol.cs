/*
 * Searches model space and paper space for entities that have an extension dictionary entry named
 * ZWGis_BDOT500, collecting their ids in AllMapsSymbols. A subclass's filter then picks the
 * matching ones into Selected. Filtering runs while the same transaction is still open, so it can
 * read feature data through tr. Finally MapsSymbolsFound is raised with Selected, which is empty
 * when nothing matched.
 */
using System;
using System.Collections.Generic;
using BDOT500;
using RenneVio.model;
using ZWLibrary;
using Core = ZwSoft.ZwCAD.ApplicationServices.Core;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    internal abstract class Find_Map_Symbol
    {
        protected List<ObjectId> AllMapsSymbols;
        protected ObjectIdCollection Selected;
        protected Transaction tr;
        /// <summary>
        /// A public delegate field rather than an event, so any caller can replace or invoke it.
        /// </summary>
        public EventHandler<ObjectIdsEventArgs> MapsSymbolsFound;

        /// <summary>
        /// Runs inside Find's open transaction after AllMapsSymbols has been filled; it must add
        /// its matches to Selected.
        /// </summary>
        protected abstract void filter();

        public void Find()
        {
            string xrecordName = "ZWGis_BDOT500";
            // Lists are rebuilt on every call, so a repeated Find never carries over results from
            // an earlier search.
            this.AllMapsSymbols = new List<ObjectId>();
            Database database = Core.Application.DocumentManager.MdiActiveDocument.Database;
            this.Selected = new ObjectIdCollection();
            Transaction transaction = this.tr = database.TransactionManager.StartTransaction();
            try
            {
                BlockTable forRead = this.tr.GetObject(database.BlockTableId, OpenMode.ForRead) as BlockTable;
                Find_Map_Symbol.CheckSpace(forRead[BlockTableRecord.ModelSpace], this.tr, xrecordName, this.AllMapsSymbols);
                Find_Map_Symbol.CheckSpace(forRead[BlockTableRecord.PaperSpace], this.tr, xrecordName, this.AllMapsSymbols);
                this.filter();
                this.tr.Commit();
            }
            finally
            {
                if (transaction != null)
                    transaction.Dispose();
            }
            // The event is raised after the transaction has been disposed, also when nothing
            // matched, so the handlers can say that nothing was found.
            this.MapsSymbolsFound?.Invoke((object)this, new ObjectIdsEventArgs(this.Selected));
        }

        /// <summary>
        /// Appends to foundIds every entity in the given space record whose extension dictionary
        /// contains xrecordName. Objects that are not entities, or that have no extension
        /// dictionary, are skipped.
        /// </summary>
        private static void CheckSpace(
          ObjectId spaceId,
          Transaction tr,
          string xrecordName,
          List<ObjectId> foundIds)
        {
            // An invalid space id, such as a drawing without that space, is skipped rather than
            // opened.
            if (!spaceId.IsValid)
                return;
            foreach (ObjectId id in tr.GetObject(spaceId, OpenMode.ForRead) as BlockTableRecord)
            {
                Entity entity = tr.GetObject(id, OpenMode.ForRead) as Entity;
                if (entity != null && !entity.ExtensionDictionary.IsNull)
                {
                    DBDictionary forRead = tr.GetObject(entity.ExtensionDictionary, OpenMode.ForRead) as DBDictionary;
                    if (forRead != null && forRead.Contains(xrecordName))
                    {
                        foundIds.Add(id);
                    }
                }
            }
        }
    }
}
