/*
 * Decoration data for an OT_Budowle feature. Its geometry is the boundary geometryProvider derives
 * from the decorated entity, whatever that entity's type. FeatureData sets rodzajBudowli in the
 * generated feature, and OnBudynekSelected records a Referenced value from an event.
 */
namespace RenneVio.BDOT500
{
    using global::BDOT500.DataModel;
    using global::BDOT500.DataModel.Geometry;
    using RenneVio.services;
    using ZwSoft.ZwCAD.DatabaseServices;
    using geom = global::BDOT500.DataModel.Geometry;

    class DeDataOTRdzB : DeData
    {
        OT_RodzajBudowli rodzaj;
        string _kod;

        public string Referenced { get; set; }

        public DeDataOTRdzB(OT_RodzajBudowli rodzaj, string kod)
        {
            this.rodzaj = rodzaj;
            _kod = kod;
        }

        protected override string kod
        { get { return _kod; } }

        public override geom.GeometryBase geometry
        {
            get
            {
                return geometryProvider.Boundary(e, tr);
            }
        }

        internal void OnBudynekSelected(object sender, ReferencedEventArgs e)
        {
            Referenced = e.Odniesienie;
        }

        protected override FeatureBase FeatureData
        {
            get
            {
                var g = geometry;
                // The result is cast with as, so kod must produce an OT_Budowle for the next line
                // to work.
                var ret = new global::BDOT500.Services.FeatureDataGenerator(kod, g).Get() as OT_Budowle;
                ret.rodzajBudowli = rodzaj;
                return ret;
            }
        }
    }
}
