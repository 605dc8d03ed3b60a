/*
 * Turns on linetype generation along the whole polyline. On a polyline it does this directly. On a
 * block reference it does it for every polyline in the block definition, which changes all
 * references sharing that definition. Other entities are left unchanged, and the result is always
 * OK.
 */
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Decorators
{
    /// <summary>
    /// Włączenie funckji Plinegen dla polilinii
    /// </summary>
    class DeLinetypeGeneration : Decorator
    {
       
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            if (entity is Polyline)
                (entity as Polyline).Plinegen = true;
            else if (entity is BlockReference)
            {
                BlockReference br = entity as BlockReference;
                BlockTableRecord btr = tr.GetObject(br.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                foreach (ObjectId id in btr)
                {
                    Polyline selectedPoly = tr.GetObject(id, OpenMode.ForWrite) as Polyline;
                    if (selectedPoly != null)
                        selectedPoly.Plinegen = true;
                }
            }


            return ErrorStatus.OK;
        }
    }
}
