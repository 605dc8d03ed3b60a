/*
 * Contract exposing one read-only ObjectId named DataStore.
 */
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    public interface IDataStore
    {
        ObjectId DataStore { get; }
    }
}
