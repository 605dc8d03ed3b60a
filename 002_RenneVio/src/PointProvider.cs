/*
 * Contract to move an entity within a transaction, reporting the outcome as ErrorStatus.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio
{
    public interface PointProvider
    {
        ErrorStatus Move(Entity ent, Transaction tr);
    }
}
