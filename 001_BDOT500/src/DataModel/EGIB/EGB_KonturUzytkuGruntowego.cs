/*
 * Represents a land-use contour whose shape lives in the geometria property, with polygon as a
 * typed view of that same value. It is valid only when the base checks pass, a geometry is set and
 * idUzytku is non-empty.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_KonturUzytkuGruntowego : EGB_OgolnyObiekt, IGeometrable
    {
        public EGB_KonturUzytkuGruntowego() : base()
        {
        }

        public EGB_KonturUzytkuGruntowego(Geometry.Polygon geom) : base()
        {
            this.polygon = geom;
        }

        public Geometry.Polygon polygon
        {
            // This is null when geometria was given a value that is not a Polygon.
            get { return geometria as Polygon; }
            set { geometria = value; }
        }

        public string idUzytku { get; set; }

        public EGB_OFU ofu { get; set; }

        public Link lokalizacjaUzytku { get; set; }

        #region IGeometrable implementation
        public Geometry.GeometryBase geometria { get; set; }
        #endregion


        public override bool isValid()
        {
            if (!base.isValid()) return false;
            if (geometria == null) return false;
            if (string.IsNullOrEmpty(idUzytku))
                return false;
            return true;
        }
    }
}
