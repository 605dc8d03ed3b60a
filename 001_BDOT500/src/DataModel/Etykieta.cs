/*
 * Holds one text label anchored at a point, with optional justification, rotation, reference
 * geometry and scale. Null marks an unset option. Both constructors set those four options to
 * null, and the parameterless one anchors the label at (0, 0), so geometria is not null after
 * construction.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using NetTopologySuite.Geometries;

namespace BDOT500.DataModel
{
    public class Etykieta : IGeometrable
    {
        public string tekst;
        public int? justyfikacja;
        public double? katObrotu;
        public GeometryBase odnosnik;
        public double? parametrPrzeskalowania;

        public GeometryBase geometria { get; set; }
        public Etykieta(Geometry.Point position)
        {
            geometria = position;
            justyfikacja = null;
            katObrotu = null;
            odnosnik = null;
            parametrPrzeskalowania = null;
        }
        public Etykieta() : this(new Geometry.Point(0, 0, "", ""))
        {

        }
    }
}
