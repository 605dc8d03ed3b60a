/*
 * Linear drawer that formats an OTDZ structure feature as an OTDZ polygon, with the feature cast
 * to OT_Budowle as fixed data.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500 {
    class OTDZ_drawer : OTDx_Linear_drawer {
        public OTDZ_drawer(OT_Budowle feature, Transaction tr) : base(feature, tr) { }
        protected override Decorator format {
            get {
                return new DeOtdz(bn as OT_Budowle);
            }
        }

    }
}
