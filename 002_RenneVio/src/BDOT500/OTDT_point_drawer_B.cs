/*
 * Point symbol drawer that formats an OTDT structure with the OTDT_B symbol. bn is cast to
 * OT_Budowle, which gives null for any other feature type.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.services;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500 {
    class OTDT_point_drawer_B : OTDx_Symbol_drawer {
        public OTDT_point_drawer_B(OT_Budowle feature, Transaction tr) : base(feature, tr) {
        }

        protected override Decorator format {
            get {
                return new DeOtdt_B_Punkt(bn as OT_Budowle);
            }
        }
    }

}
