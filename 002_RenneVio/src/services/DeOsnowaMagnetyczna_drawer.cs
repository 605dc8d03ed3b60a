/*
 * Abstract OG drawer for OG_OsnowaMagnetyczna features. It formats with a fresh
 * DeOsnowaMagnetyczna decorator on each access, and its Draw creates nothing.
 */
using BDOT500.DataModel.OG;

using RenneVio.Decorators;

using ZWLibrary;

using ZwSoft.ZwCAD.DatabaseServices;

using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;

namespace RenneVio.services
{
    abstract class DeOsnowaMagnetyczna_drawer : OG_Drawer
    {
        public DeOsnowaMagnetyczna_drawer
        (
            OG_OsnowaMagnetyczna feature, Transaction tr
        ) : base(feature, tr) { }

        protected override Decorator format => new DeOsnowaMagnetyczna();

        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Draw()
        {
            // Reports success although no entity is created.
            return ZwSoft.ZwCAD.Runtime.ErrorStatus.OK;
        }
    }
}
