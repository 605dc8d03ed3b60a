using ZwSoft.ZwCAD.DatabaseServices;

namespace ZWLibrary
{
    /// <summary>A block definition, by its id.</summary>
    public class BlockDef
    {
        private readonly ObjectId _id;

        public BlockDef(ObjectId id)
        {
            _id = id;
        }

        /// <summary>
        /// Adds copies of the entities (at the same coordinates, with their extended data) to the
        /// definition; the originals stay where they are. Erased ids are skipped.
        /// </summary>
        public void Insert(ObjectIdCollection entities, Transaction tr)
        {
            BlockTableRecord definition = tr.GetObject(_id, OpenMode.ForWrite) as BlockTableRecord;
            foreach (ObjectId id in entities)
            {
                if (!id.IsValid || id.IsErased) continue;
                Entity entity = tr.GetObject(id, OpenMode.ForRead) as Entity;
                Entity copy = entity.Clone() as Entity;
                definition.AppendEntity(copy);
                tr.AddNewlyCreatedDBObject(copy, true);
            }
        }
    }
}
