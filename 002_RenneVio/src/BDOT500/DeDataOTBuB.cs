/*
 * Decoration data for an OT_BlokBudynku feature. Geometry comes from the decorated entity: a block
 * reference gives the boundary of its block, a polyline gives a surface, and anything else gives
 * null. FeatureData generates the feature from kod and that geometry, then sets rodzaj, Referenced
 * as blokZBudynkiem and the two storey numbers. OnFormatComplete lets Decorate be driven by an
 * event, and OnBudynekSelected must run before FeatureData is read for blokZBudynkiem to be
 * filled.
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

    class DeDataOTBuB : DeData
    {
        OT_RodzajBloku rodzaj;
        string _kod;

        /// <summary>
        /// Optional; it stays null unless a caller sets it, and FeatureData copies it as is.
        /// </summary>
        public int? numerNajnizszejKondygnacji;

        public int? numerNajwyzszejKondygnacji;

        public DeDataOTBuB(OT_RodzajBloku rodzaj, string kod)
        {
            this.rodzaj = rodzaj;
            _kod = kod;
        }

        protected override string kod
        { get { return _kod; } }

        internal void OnFormatComplete(object sender, EventArgs e)
        {
            // Expects EntityEventArgs; its transaction field is passed by reference, so Decorate
            // may replace the transaction held in the event arguments.
            EntityEventArgs args = e as EntityEventArgs;
            Decorate(args.entity, ref args.tr);
        }

        public override geom.GeometryBase geometry
        {
            get
            {
                if(e is BlockReference)
                {
                    return geometryProvider.BoundaryFromBlock(e as BlockReference, tr);
                }
                else if(e is Polyline)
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
                // The generator's result is cast with as, so kod must lead it to an OT_BlokBudynku
                // before the following assignments can use it.
                var ret = new global::BDOT500.Services.FeatureDataGenerator(kod, g).Get() as OT_BlokBudynku;
                ret.rodzajBloku = rodzaj;
                ret.blokZBudynkiem = Referenced;
                ret.numerNajnizszejKondygnacji = numerNajnizszejKondygnacji;
                ret.numerNajwyzszejKondygnacji = numerNajwyzszejKondygnacji;
                return ret;
            }
        }

        public string Referenced { get; set; }
    }
}
