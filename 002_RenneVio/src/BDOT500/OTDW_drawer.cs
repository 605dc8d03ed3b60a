/*
 * Linear drawer that formats an OTDW structure feature as an OTDW polygon, with the feature cast
 * to OT_Budowle as fixed data.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500 {
    class OTDW_drawer : OTDx_Linear_drawer {
        public OTDW_drawer(OT_Budowle feature, Transaction tr) : base(feature, tr) { }
        protected override Decorator format {
            get {
                return new DeOtdw(bn as OT_Budowle);
            }
        }

    }
}
