/*
 * Supplies the data of an OTBB building that is drawn as a block. geometry reads the boundary of
 * the block reference and wraps that single surface as a multi-surface. FeatureData builds the
 * OTBB feature from that geometry and copies the kind and the storey counts into it.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;

namespace RenneVio.BDOT500 {
    class DeDataOtbb : DeDataBudynek {
        public DeDataOtbb(RodzajWgKST rodzaj) { Rodzaj = rodzaj; }

        public override GeometryBase geometry {
            get {
                // e must be a BlockReference. The boundary result is cast to Surface, and
                // geometryProvider is cast to GeometryProvider to reach MultiSurface.
                BlockReference bRef = e as BlockReference;
                global::BDOT500.DataModel.Geometry.Surface surface = geometryProvider.BoundaryFromBlock(bRef, tr) as global::BDOT500.DataModel.Geometry.Surface;
                return ((GeometryProvider)geometryProvider).MultiSurface(surface);
            }
        }

        protected override FeatureBase FeatureData {
            get {
                var geom = geometry;
                // Relies on FeatureDataGenerator returning OT_BudynekNiewykazanyWEGIB for OTBB;
                // for any other type the as cast gives null.
                OT_BudynekNiewykazanyWEGIB budynek = FeatureDataGenerator.Create(kod, geom) as OT_BudynekNiewykazanyWEGIB;
                budynek.rodzajKST = Rodzaj;
                // The status is always set to wBudowie, whatever the source feature says.
                budynek.status = OT_StatusBudynku.wBudowie;
                budynek.liczbaKondygnacjiNadziemnych = liczbaKondygnacjiNadziemnych;
                budynek.liczbaKondygnacjiPodziemnych = liczbaKondygnacjiPodziemnych;
                return budynek;
            }
        }

        protected override string kod {
            get { return "OTBB"; }
        }
    }
}
