/*
 * Decoration data for an OT_SportIRekreacja feature. Geometry depends on the decorated entity: a
 * block reference gives its block's boundary, a polyline gives a surface, and anything else gives
 * null. FeatureData generates the feature from kod and that geometry and sets RodzajObiektu.
 * OnFormatComplete drives Decorate from an event, and OnBudynekSelected keeps a Referenced value.
 */
namespace RenneVio.BDOT500
{
    using global::BDOT500.DataModel;
    using global::BDOT500.DataModel.Geometry;
    using System;
    using RenneVio.services;
    using ZwSoft.ZwCAD.DatabaseServices;
    using ZWLibrary;
    using geom = global::BDOT500.DataModel.Geometry;

    class DeDataOTSp : DeData
    {
        OT_RodzajObiektuSport rodzaj;
        string _kod;

        public DeDataOTSp(OT_RodzajObiektuSport rodzaj, string kod)
        {
            this.rodzaj = rodzaj;
            _kod = kod;
        }

        protected override string kod
        { get { return _kod; } }

        internal void OnFormatComplete(object sender, EventArgs e)
        {
            // Expects EntityEventArgs; the transaction field goes to Decorate by reference, so
            // Decorate may replace it inside the event arguments.
            EntityEventArgs args = e as EntityEventArgs;
            Decorate(args.entity, ref args.tr);
        }

        public override geom.GeometryBase geometry
        {
            get
            {
                if (e is BlockReference)
                {
                    BlockReference block = e as BlockReference;
                    return geometryProvider.BoundaryFromBlock(block, tr);
                }
                else if (e is Polyline)
                {
                    Polyline l = e as Polyline;
                    if (l == null) return null;
                    return geometryProvider.Surface(l);
                }
                else return null;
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
                var ret = new global::BDOT500.Services.FeatureDataGenerator(kod, g).Get() as OT_SportIRekreacja;
                ret.RodzajObiektu = rodzaj;
                return ret;
            }
        }

        public string Referenced { get; set; }
    }
}
