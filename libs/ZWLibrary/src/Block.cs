using ZwSoft.ZwCAD.DatabaseServices;

namespace ZWLibrary
{
    /// <summary>A block reference, worked on in the top transaction of its drawing.</summary>
    public class Block
    {
        private readonly BlockReference _reference;

        public Block(BlockReference reference)
        {
            _reference = reference;
        }

        /// <summary>
        /// Adds the block's entities, placed as the reference places them, to the space that holds
        /// the reference; the reference itself stays.
        /// </summary>
        public void Explode(out ObjectIdCollection items)
        {
            items = new ObjectIdCollection();
            Transaction tr = _reference.Database.TransactionManager.TopTransaction;
            var parts = new DBObjectCollection();
            _reference.Explode(parts);
            BlockTableRecord space = tr.GetObject(_reference.BlockId, OpenMode.ForWrite) as BlockTableRecord;
            foreach (Entity part in parts)
            {
                items.Add(space.AppendEntity(part));
                tr.AddNewlyCreatedDBObject(part, true);
            }
        }

        public void Erase()
        {
            if (!_reference.IsWriteEnabled) _reference.UpgradeOpen();
            _reference.Erase();
        }
    }
}
