/*
 * Contract supplying a single ObjectId on request through Get.
 */
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    public interface EntityProvider
    {
        ObjectId Get();
    }
}
