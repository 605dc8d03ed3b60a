/*
 * Builds the OTBU building record from drawn geometry. The geometry getter turns a polyline into a
 * multi-surface. FeatureData hands that geometry and the OTBU code to FeatureDataGenerator, then
 * fills kind, status and both storey counts on the returned OT_BudynekNiewykazanyWEGIB. The kind
 * is fixed when the object is constructed.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;


namespace RenneVio.BDOT500
{
    class DeDataOtbu : DeDataBudynek
    {

        public DeDataOtbu(RodzajWgKST rodzaj)
        {
            Rodzaj = rodzaj;
        }

        /// <summary>
        /// Only a Polyline is passed on as such; for any other type the as cast yields null.
        /// </summary>
        public override GeometryBase geometry =>
            geometryProvider.MultiSurface(e as Polyline);

        protected override FeatureBase FeatureData
        {
            get
            {
                // Read into a local so the geometry getter runs once per FeatureData read.
                var geom = geometry;
                // Precondition: for code OTBU the generator must return an
                // OT_BudynekNiewykazanyWEGIB; otherwise the cast yields null and the next
                // assignment throws.
                var budynekNiewykazanyWEGIB = FeatureDataGenerator.Create(kod, geom) as OT_BudynekNiewykazanyWEGIB;

                budynekNiewykazanyWEGIB.rodzajKST = Rodzaj;
                // The status is always istniejacy, whatever the drawn entity carries.
                budynekNiewykazanyWEGIB.status = OT_StatusBudynku.istniejacy;

                // Both storey counts are copied from inherited members as they stand.
                budynekNiewykazanyWEGIB.liczbaKondygnacjiNadziemnych = liczbaKondygnacjiNadziemnych;
                budynekNiewykazanyWEGIB.liczbaKondygnacjiPodziemnych = liczbaKondygnacjiPodziemnych;

                return budynekNiewykazanyWEGIB;
            }
        }

        protected override string kod => "OTBU";
    }
}
