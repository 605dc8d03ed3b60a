/*
 * Scales block references by a fixed factor about their own insertion point; other entity types
 * pass through unchanged, and the status is always OK.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.Decorators
{
    public class DeScale : Decorator
    {
        double _scaleMultiplier;

        public DeScale(double ScaleMultiplier)
        {
            _scaleMultiplier = ScaleMultiplier;

        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            if (entity is BlockReference)
            {
                ZwSoft.ZwCAD.DatabaseServices.BlockReference br = (entity as BlockReference);
                // A block placed exactly at the origin is left unscaled. Otherwise, with factor 2,
                // its geometry doubles around Position, which itself does not move.
                if(br.Position!=Point3d.Origin) entity.TransformBy(Matrix3d.Scaling(_scaleMultiplier, br.Position));
            }

            return ErrorStatus.OK;
        }
    }
}
