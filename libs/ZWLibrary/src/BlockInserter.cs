using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace ZWLibrary
{
    public interface IBlockInserter
    {
        ErrorStatus Insert();
    }

    /// <summary>
    /// Puts a new block reference into a space, with an attribute reference for each attribute
    /// definition of its block (holding the definition's default text).
    /// </summary>
    public class BlockInserter : IBlockInserter
    {
        private readonly BlockReference _reference;
        private readonly ObjectId _space;
        private readonly Transaction _tr;

        public BlockInserter(BlockReference reference, ObjectId space, Transaction tr)
        {
            _reference = reference;
            _space = space;
            _tr = tr;
        }

        public ErrorStatus Insert()
        {
            // A reference without a block definition (a failed import) cannot be inserted.
            if (_reference.BlockTableRecord.IsNull) return ErrorStatus.CannotLoadBlockOfComplexObj;
            try
            {
                BlockTableRecord space = _tr.GetObject(_space, OpenMode.ForWrite) as BlockTableRecord;
                space.AppendEntity(_reference);
                _tr.AddNewlyCreatedDBObject(_reference, true);

                BlockTableRecord definition = _tr.GetObject(_reference.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                foreach (ObjectId id in definition)
                {
                    AttributeDefinition attdef = _tr.GetObject(id, OpenMode.ForRead) as AttributeDefinition;
                    if (attdef == null) continue;
                    AttributeReference attref = new AttributeReference();
                    attref.SetAttributeFromBlock(attdef, _reference.BlockTransform);
                    _reference.AttributeCollection.AppendAttribute(attref);
                    _tr.AddNewlyCreatedDBObject(attref, true);
                }
                return ErrorStatus.OK;
            }
            catch (Exception e)
            {
                return e.ErrorStatus;
            }
        }
    }
}
