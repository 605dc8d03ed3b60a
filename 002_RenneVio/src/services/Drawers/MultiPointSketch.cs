/*
 * Draws a multipoint as one block. A derived class draws each point and any additions, putting
 * their entity ids into _items. Draw then scales every block reference among them by the project
 * scale multiplier. Finally it joins all items into a single block reference named with
 * BlockPrefix, which becomes the sketch's entity.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.ProjektMapy;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;

namespace RenneVio.services.Drawers
{
    abstract class MultiPointSketch : IGeometrySketch
    {
        public GeometryBase geometry { get; }

        protected Transaction _tr = null;
        public Transaction tr { get { return _tr; } }

        public Entity entity { get; set; }

        /// <summary>
        /// Only ids that derived classes add here are scaled and joined.
        /// </summary>
        protected ObjectIdCollection _items = new ObjectIdCollection();

        protected virtual string BlockPrefix { get; set; } = "";

        public MultiPointSketch(MultiPoint mp, Transaction tr)
        {
            _tr = tr;
            geometry = mp;
        }

        protected MultiPoint mp { get { return geometry as MultiPoint; } }

        public virtual ErrorStatus Draw()
        {
            ErrorStatus result;
            // Stops at the first point that fails, and returns that status without building the
            // block.
            for (int i = 0; i < mp.Points.Count; i++)
            {
                result = DrawPointItem(mp.Points[i]);
                if (result != ErrorStatus.OK)
                    return result;
            }
            result = DrawAdditions();
            if (result != ErrorStatus.OK)
                return result;

            Decorators.Decorators items = new Decorators.Decorators();
            foreach (ObjectId id in _items)
            {
                // Opened for write because block references are transformed in place.
                Entity item = _tr.GetObject(id, OpenMode.ForWrite) as Entity;
                if (item != null)
                {
                    Point3d position = Point3d.Origin;
                    if (item as BlockReference != null)
                    {
                        position = (item as BlockReference).Position;
                        // Scaling around the block's own insertion point keeps it in place. With a
                        // multiplier of 2, a block at (10,5) stays at (10,5) while its contents
                        // double in size.
                        item.TransformBy(Matrix3d.Scaling(RenneVio_project.Settings.ScaleMultiplier, position));

                    }
                }
            }
            items.Add(new DeContainer(_items));
            DeItemsJoinAsBlock block = new DeItemsJoinAsBlock(items, BlockPrefix);
            block.Decorate(null, ref _tr);
            // Set only after a successful join.
            entity = block.Reference;

            return ErrorStatus.OK;
        }

        protected abstract ErrorStatus DrawPointItem(Point mp);
        protected abstract ErrorStatus DrawAdditions();
    }
}
