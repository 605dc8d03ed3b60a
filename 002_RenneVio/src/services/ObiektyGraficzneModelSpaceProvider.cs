using System;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel;
using BDOT500.GUI.Views;
using BDOT500.DataModel.EGIB;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    public class ObiektyGraficzneModelSpaceProvider : IObiektyGraficzneProvider
    {
        /// <summary>
        /// The key has the form "&lt;hex handle&gt;_&lt;index&gt;", for example "2A3F_1" is entity
        /// handle 0x2A3F and the second stored feature. Returns false, with nothing written, on any
        /// malformed key, missing entity or out-of-range index.
        /// </summary>
        public bool ZapiszZmienionyFeature(string key, FeatureBase zmieniony)
        {
            if (string.IsNullOrEmpty(key) || zmieniony == null)
                return false;

            int lastUnderscore = key.LastIndexOf('_');
            // The split is at the last underscore, so the handle part may itself contain
            // underscores. An underscore at either end is rejected.
            if (lastUnderscore <= 0 || lastUnderscore >= key.Length - 1)
                return false;

            string handleHex = key.Substring(0, lastUnderscore);
            if (!int.TryParse(key.Substring(lastUnderscore + 1), out int featureIndex))
                return false;

            Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            if (doc == null) return false;
            Database db = doc.Database;

            // The document must be locked because this can run from a modeless UI rather than a
            // command. Every early return disposes the transaction without committing.
            using (doc.LockDocument())
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                if (!long.TryParse(handleHex,
                        System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.InvariantCulture,
                        out long handleValue))
                    return false;

                var handle = new Handle(handleValue);
                ObjectId entityId;
                // GetObjectId throws for unknown handles. That case is treated as "not found".
                try { entityId = db.GetObjectId(false, handle, 0); }
                catch { return false; }

                if (entityId.IsNull)
                    return false;

                var dataStore = new Map_DataStoreByXRecord(entityId, tr);
                List<FeatureBase> todos = dataStore.GetAllFeatures();

                if (todos == null || featureIndex < 0 || featureIndex >= todos.Count)
                    return false;

                // Only one item is replaced, but the whole list is rewritten: old records are
                // removed first and the full list is saved, so stored order and indexes stay
                // unchanged.
                todos[featureIndex] = zmieniony;
                dataStore.RemoveFeatures();
                dataStore.Save(todos);

                tr.Commit();
            }

            return true;
        }

        /// <summary>
        /// Every object of type T stored on the entities of model space.
        /// </summary>
        public List<T> GetAll<T>() where T : EGB_OgolnyObiekt
        {
            return Odczytaj<T>(tr => (tr.GetObject(ZWLibrary.Blocks.ModelSpace(tr), OpenMode.ForRead) as BlockTableRecord).Cast<ObjectId>());
        }

        /// <summary>
        /// The objects of type T on the entities the user selects; an empty list when the
        /// selection is cancelled.
        /// </summary>
        public List<T> WskazWieleZRysunku<T>() where T : EGB_OgolnyObiekt
        {
            var ss = new ZWLibrary.SSGet();
            if (ss.AskForAnyEntities() != PromptStatus.OK)
                return new List<T>();
            return Odczytaj<T>(tr => ss.Items.Cast<ObjectId>());
        }

        /// <summary>
        /// The first object of type T on the entity the user picks; null when the pick is
        /// cancelled or the entity holds no such object.
        /// </summary>
        public T WskazJedenZRysunku<T>() where T : EGB_OgolnyObiekt
        {
            var selector = new ZWLibrary.EntitySelector("Wskaż obiekt na rysunku", "");
            if (selector.AskForEntity() != ErrorStatus.OK)
                return null;
            return Odczytaj<T>(tr => new[] { selector.Selected }).FirstOrDefault();
        }

        /// <summary>
        /// Reads only the objects stored on each entity (GetFeaturesPlytko), under a document lock
        /// because the pickers run from a modeless property grid.
        /// </summary>
        private static List<T> Odczytaj<T>(Func<Transaction, IEnumerable<ObjectId>> ids) where T : EGB_OgolnyObiekt
        {
            var wynik = new List<T>();
            Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (doc.LockDocument())
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                foreach (ObjectId id in ids(tr))
                    wynik.AddRange(new Map_DataStoreByXRecord(id, tr).GetFeaturesPlytko().OfType<T>());
                tr.Commit();
            }
            return wynik;
        }
    }



}
