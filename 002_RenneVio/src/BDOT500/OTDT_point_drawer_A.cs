/*
 * Point symbol drawer that formats an OTDT structure with the OTDT_A symbol and the feature as
 * fixed data; OTDT_drawer uses it for point geometry.
 */
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500 {
    class OTDT_point_drawer_A : OTDx_Symbol_drawer {
        public OTDT_point_drawer_A(OT_Budowle feature, Transaction tr) : base(feature, tr) {
        }

        protected override Decorator format {
            get {
                return new DeOtdt_A_Punkt(bn as OT_Budowle);
            }
        }
    }
}
