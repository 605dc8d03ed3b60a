/*
 * Collects every object that the wrapped decorator chain reports as drawn into a new block
 * definition, inserts one reference to it at the origin and erases the separate originals, so the
 * pieces end up as a single block. The reference goes into the space that owns the given entity,
 * or into the active space when the entity is null. Afterwards this instance's own added
 * decorators run on the new reference, which stays readable through Reference.
 */
using BDOT500.ProjektMapy;
using BDOT500;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Decorators
{
    class DeItemsJoinAsBlock : Decorators
    {
        public BlockReference Reference;
        private Decorators _drawers;
        private string NamePrefix;

        public DeItemsJoinAsBlock(Decorators drawers, string kod)
        {
            _drawers = drawers;
            NamePrefix=kod;
            Reference = null;
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {

            //Blok anonimowy z prymitywów
            BlockTableRecord bt = BlockFactory.CreatePseudoAnonymous(NamePrefix, tr);

            (new BlockDef(bt.ObjectId)).Insert(_drawers.Drawn, tr);

            // A null entity is accepted here and sends the reference to the active space.
            ObjectId space = (entity != null) ? entity.BlockId : Blocks.ActiveSpace();
            Reference = new BlockReference(Point3d.Origin, bt.ObjectId);
            BlockInserter bk_i = new BlockInserter(Reference, space, tr);
            bk_i.Insert();

            // The originals are erased only after the definition and the reference exist, and
            // Drawn is read a second time for this.
            foreach (ObjectId Id in _drawers.Drawn)
            {
                if (Id.IsValid)
                {
                    // Opening with openErased true returns objects that are already erased, which
                    // the next line then skips.
                    DBObject obj = tr.GetObject(Id, OpenMode.ForWrite, true);
                    if (obj == null || obj.IsErased) continue;
                    obj.Erase();
                }
            }
            // The base chain decorates the new reference, not the entity passed in.
            base.Decorate(Reference,ref tr);
            return ErrorStatus.OK;
        }

    }
}
