/*
 * Internal contract that creates a DeHatch and accepts an angle provider.
 */
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    interface IHatchCreator
    {
        DeHatch Create();
        void SetAngle(IAngleProvider angle);
    }
}
