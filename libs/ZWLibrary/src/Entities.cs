using System;
using System.Collections.Generic;
using ZwSoft.ZwCAD.DatabaseServices;

namespace ZWLibrary
{
    /// <summary>A list of entity ids to work on together.</summary>
    public class Entities
    {
        private readonly List<ObjectId> _ids = new List<ObjectId>();

        public Entities(ObjectId[] ids)
        {
            _ids.AddRange(ids);
        }

        public Entities(ObjectIdCollection ids)
        {
            foreach (ObjectId id in ids) _ids.Add(id);
        }

        public Entities(BlockTableRecordEnumerator ids)
        {
            while (ids.MoveNext()) _ids.Add(ids.Current);
        }

        /// <summary>Erases the entities (those not erased yet) in the top transaction of their drawing.</summary>
        public void Erase()
        {
            foreach (ObjectId id in _ids)
                if (!id.IsErased) id.GetObject(OpenMode.ForWrite).Erase();
        }

        public void Erase(Transaction tr)
        {
            foreach (ObjectId id in _ids)
                if (!id.IsErased) tr.GetObject(id, OpenMode.ForWrite).Erase();
        }

        /// <summary>The ids of the objects that are of the type (or derive from it).</summary>
        public ObjectIdCollection Filter(Type type, Transaction tr)
        {
            var result = new ObjectIdCollection();
            foreach (ObjectId id in _ids)
                if (type.IsInstanceOfType(tr.GetObject(id, OpenMode.ForRead))) result.Add(id);
            return result;
        }
    }
}
