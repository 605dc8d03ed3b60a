/*
 * Supplies data for an OTDT feature drawn as a block: its geometry is the insertion point of the
 * block reference, under code OTDT.
 */
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;

namespace RenneVio.BDOT500 {
    class DeDataOtdt : DeData {
        public override GeometryBase geometry {
            get {
                return geometryProvider.Point(e as BlockReference);
            }
        }

        protected override string kod {
            get {
                return  "OTDT";
            }
        }
    }

}
