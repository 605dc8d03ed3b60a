/*
 * Decoration data for an OT_Wody feature, holding rodzaj, kod and a TextProvider for the name. For
 * a block reference, geometry first looks for an axis: it scans the block's definition for an
 * entity marked by DeBDOT500AxisMarker, places that entity as the reference is placed and turns it
 * into a surface. Without a marked entity, the block boundary is used instead. A polyline gives a
 * surface directly and other entities give null. FeatureData copies rodzaj and the text's Message
 * into the generated feature.
 */
namespace RenneVio.BDOT500
{
    using global::BDOT500.DataModel;
    using global::BDOT500.DataModel.Geometry;
    using RenneVio.services;
    using ZwSoft.ZwCAD.DatabaseServices;
    using geom = global::BDOT500.DataModel.Geometry;

    public class DeDataOTWx : DeData
    {
        OT_RodzajWody rodzaj;
        string _kod;
        TextProvider nazwa;

        public DeDataOTWx(OT_RodzajWody rodzaj, string kod, TextProvider nazwa)
        {
            this.rodzaj = rodzaj;
            _kod = kod;
            this.nazwa = nazwa;
        }

        public DeDataOTWx(OT_RodzajWody rodzaj, string kod)
        {
            this.rodzaj = rodzaj;
            _kod = kod;
            // The shorter constructor supplies a FixedText, so with this form nazwa is set when
            // FeatureData reads Message.
            nazwa = new FixedText("");
        }

        protected override string kod
        { get { return _kod; } }

        public override geom.GeometryBase geometry
        {
            get
            {
                if (e is BlockReference)
                {
                    BlockReference block = e as BlockReference;
                    var btr = tr.GetObject(block.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                    var benum = btr.GetEnumerator();
                    // Only the first marked entity counts, because the return inside the loop ends
                    // the scan.
                    while (benum.MoveNext())
                    {
                        if (DeBDOT500AxisMarker.IsMarked(benum.Current, tr))
                        {
                            Polyline axis = tr.GetObject(benum.Current, OpenMode.ForRead) as Polyline;
                            // The placed polyline exists only to compute the surface and is
                            // disposed once Surface returns.
                            using (Polyline placed = geometryProvider.Placed(axis, block))
                                return geometryProvider.Surface(placed);
                        }
                    }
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

        protected override FeatureBase FeatureData
        {
            get
            {
                var g = geometry;
                var ret = new global::BDOT500.Services.FeatureDataGenerator(kod, g).Get() as OT_Wody;
                ret.rodzajObiektu = rodzaj;
                ret.nazwaWlasna = nazwa.Message;

                return ret;
            }

        }
    }
}
