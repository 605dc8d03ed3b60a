/*
 * A BDOT500 object whose Polygon geometry is split into two coordinate runs for ISlope, using the
 * marker points poczatekGorySkarpy and koniecGorySkarpy. When the polygon has an interior ring,
 * the rings themselves are the runs: the interior is the bottom and the exterior the top.
 * Otherwise both methods walk the polygon's single ring between the two markers, BottomCoordinates
 * backward and TopCoordinates forward. The markers and a Polygon geometry must therefore be set
 * before either method is called.
 */
using System;
using BDOT500.DataModel.Geometry;
using NetTopologySuite.Geometries;
using System.Collections.Generic;
using Point = BDOT500.DataModel.Geometry.Point;
using Polygon = BDOT500.DataModel.Geometry.Polygon;
using LineString = NetTopologySuite.Geometries.LineString;

namespace BDOT500.DataModel
{
    public class OT_Skarpa : OT_ObiektBDOT500, ISlope, IGeometrable
    { 
        public OT_RodzajSkarpy rodzajSkarpy;
        Point _poczatekGorySkarpy;
        Point _koniecGorySkarpy;

        public OT_Skarpa() : base()
        {
            rodzajSkarpy = OT_RodzajSkarpy.skarpaNieumocniona;
            poczatekGorySkarpy = null;
            koniecGorySkarpy = null;
        }

        public OT_Skarpa(OT_RodzajSkarpy rodzaj, Point poczatek = null, Point koniec = null) : base() {
            rodzajSkarpy = rodzaj;
            poczatekGorySkarpy = poczatek;
            koniecGorySkarpy = koniec;
        }

        public OT_Skarpa(OT_RodzajSkarpy rodzaj, Polygon geometria, Point poczatek = null, Point koniec = null) : base()
        {
            rodzajSkarpy = rodzaj;
            this.geometria = geometria;
            this.poczatekGorySkarpy = poczatek ?? null;
            this.koniecGorySkarpy = koniec ?? null;
        }

        /// <summary>
        /// Null whenever geometria is not a Polygon, and both coordinate methods dereference it, so
        /// they need a Polygon geometry.
        /// </summary>
        public Polygon polygon { get { return geometria as Polygon; } }
        public GeometryBase geometria { get; set; }
        public Point poczatekGorySkarpy { 
            get
            {
                return _poczatekGorySkarpy;
            }
            set
            {
                _poczatekGorySkarpy = value;
            }
        }
        public Point koniecGorySkarpy { 
            get 
            {
                return _koniecGorySkarpy; 
            } 
            set
            {
                _koniecGorySkarpy = value;
            } 
        }

        /// <summary>
        /// Builds the bottom run by walking the ring backward from the start marker to the end
        /// marker, wrapping around once; returns null if either marker is not an exact vertex.
        /// </summary>
        public Coordinate[] BottomCoordinates()
        { 
            if(polygon.interior != null)
                return polygon.interior.Coordinates;

            // Both marker points are dereferenced here, so they must be non-null whenever there is
            // no interior ring.
            LineString lineString = polygon.Coordinates;
            NetTopologySuite.Geometries.Point start = poczatekGorySkarpy.Geometry;
            NetTopologySuite.Geometries.Point end = koniecGorySkarpy.Geometry;

            List<Coordinate> coords = new List<Coordinate>();
            int startIdx = -1;
            int endIdx = -1;
            // Matching is exact in 2D, and a later match overwrites an earlier one. A marker equal
            // to the first vertex of a closed ring therefore resolves to the last index, Count-1.
            for (int i = 0; i < lineString.Count; ++i)
            {
                if (lineString[i].Equals2D(start.Coordinate))
                    startIdx = i;
                if (lineString[i].Equals2D(end.Coordinate))
                    endIdx = i;
            }
            if (startIdx == -1 || endIdx == -1)
                return null;

            // Example on a closed ring of 5 coordinates (indices 0..4, 4 equal to 0), with start 1
            // and end 3: the walk adds 1 and 0, idx drops below zero, and it jumps to Count-2 = 3
            // so the duplicate closing vertex is skipped. It then adds 3 and stops, giving [c1,
            // c0, c3].
            int idx = startIdx;
            while (true)
            {
                coords.Add(lineString[idx]);
                if (idx == endIdx)
                    break;
                else
                {
                    --idx;
                    if (idx < 0)
                    {
                        // If the end marker resolved to the closing vertex, which equals vertex 0
                        // already added, the walk stops at the wrap instead of circling on.
                        if (endIdx == lineString.Count - 1)
                            break;
                        else
                            idx = lineString.Count - 2;
                    }
                }
                // Caps the output at Count+1 points so the loop always ends.
                if (coords.Count > lineString.Count)
                    break;
            }
            return coords.ToArray();
        }

        /// <summary>
        /// Builds the top run by scanning the ring forward from the first vertex within 0.001 of
        /// the start marker through the first later vertex within 0.001 of the end marker. For
        /// start 1 and end 3 the result is [c1, c2, c3]. The scan does not wrap, so if the end lies
        /// before the start the run continues to the ring's last vertex. A missing start gives an
        /// empty array, not null.
        /// </summary>
        public Coordinate[] TopCoordinates()
        {
            if (polygon.interior != null)
                return polygon.exterior.Coordinates;

            LineString lineString = polygon.Coordinates;
            Coordinate start = poczatekGorySkarpy.Geometry.Coordinate;
            Coordinate end = koniecGorySkarpy.Geometry.Coordinate;

            List<Coordinate> coords = new List<Coordinate>();
            bool capture = false;
            for (int i = 0; i < lineString.NumPoints; ++i)
            { 
                if (!capture)
                {
                    if(lineString[i].Distance(start) < 0.001)
                    { 
                        capture = true;
                        coords.Add(lineString[i]);
                    }
                }
                else
                {
                    coords.Add(lineString[i]);
                    if (lineString[i].Distance(end) < 0.001)
                        break;
                }
            }

            return coords.ToArray();
        }

        /// <summary>
        /// Needs the base LocalID check and a geometry; the parameterless and point-only
        /// constructors leave geometria null.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid())
                return false;
            if (geometria == null)
                return false;
            return true;
        }
    }
}
