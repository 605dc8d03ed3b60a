/*
 * Decoration data that pairs an OT_RodzajOgrodzenia value and a kod with a geometry: the boundary
 * geometryProvider computes from the decorated entity in the current transaction. Building the
 * feature is left to the base DeData.
 */
namespace RenneVio.BDOT500
{
    using global::BDOT500.DataModel;
    using global::BDOT500.DataModel.Geometry;
    using RenneVio.services;
    using ZwSoft.ZwCAD.DatabaseServices;
    using BDOT500 = global::BDOT500.DataModel.Geometry;

    class DeDataOTOx : DeData
    {
        OT_RodzajOgrodzenia rodzaj;
        string _kod;

        public DeDataOTOx(OT_RodzajOgrodzenia rodzaj, string kod)
        {
            this.rodzaj = rodzaj;
            _kod = kod;
        }

        protected override string kod
        { get { return _kod; } }

        public override GeometryBase geometry
        {
            get
            {
                return geometryProvider.Boundary(e, tr);
            }
        }
    }
}
