/*
 * Gives a point for an entity: a block reference yields its insertion position, and every other
 * entity, null included, yields the origin.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.services
{
    class EntityPositionProvider : IPositionProvider
    {
        Entity entity;

        public EntityPositionProvider(Entity e)
        {
            entity = e;
        }

        public Point3d Position
        {
            get
            {
                if (entity is BlockReference) return (entity as BlockReference).Position;
                return Point3d.Origin;
            }
        }
    }
}
