/*
 * A BDOT500 object with an OT_RodzajWody kind, a nazwaWlasna string, a geometry and two optional
 * marker points. Like OT_Skarpa, it splits its polygon's ring into bottom and top coordinate runs
 * for ISlope. Unlike OT_Skarpa, it has no interior-ring branch: both methods always walk the ring
 * from the geometry's Coordinates. That makes a Polygon geometry and both markers preconditions of
 * BottomCoordinates and TopCoordinates.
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
    public class OT_Wody : OT_ObiektBDOT500, ISlope, IGeometrable
    {
        public OT_RodzajWody rodzajObiektu;
        public string nazwaWlasna;
        public GeometryBase geometria { get; set; }

        Point _poczatekGorySkarpy;
        Point _koniecGorySkarpy;

        public OT_Wody() : base()
        {
            rodzajObiektu = OT_RodzajWody.innyObiekt;
            poczatekGorySkarpy = null;
            koniecGorySkarpy = null;
            geometria = null;
        }

        /// <summary>
        /// The markers default to null, which is enough for isValid but not for the coordinate
        /// methods.
        /// </summary>
        public OT_Wody(OT_RodzajWody rodzaj, GeometryBase geomBase, Point poczatek = null, Point koniec = null) : base()
        {
            rodzajObiektu = rodzaj;
            geometria = geomBase;
            poczatekGorySkarpy = poczatek;
            koniecGorySkarpy = koniec;    
        }
        public Point poczatekGorySkarpy
        {
            get
            {
                return _poczatekGorySkarpy;
            }
            set
            {
                _poczatekGorySkarpy = value;
            }
        }
        public Point koniecGorySkarpy
        {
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
        /// The as-cast yields null for a non-Polygon geometry, and it is dereferenced at once, so
        /// geometria must be a Polygon.
        /// </summary>
        public Coordinate[] BottomCoordinates()
        {
            LineString lineString = (geometria as Polygon).Coordinates;
            NetTopologySuite.Geometries.Point start = poczatekGorySkarpy.Geometry;
            NetTopologySuite.Geometries.Point end = koniecGorySkarpy.Geometry;

            List<Coordinate> coords = new List<Coordinate>();
            int startIdx = -1;
            int endIdx = -1;
            // Exact 2D matching in which the last match wins. On a closed ring, a marker equal to
            // the first vertex resolves to index Count-1.
            for (int i = 0; i < lineString.Count; ++i)
            {
                if (lineString[i].Equals2D(start.Coordinate))
                    startIdx = i;
                if (lineString[i].Equals2D(end.Coordinate))
                    endIdx = i;
            }
            // Null when either marker is not an exact vertex of the ring.
            if (startIdx == -1 || endIdx == -1)
                return null;

            // Walks backward with one wrap that skips the duplicate closing vertex. With 5
            // coordinates, start 1 and end 3, the result is [c1, c0, c3]. The walk stops at the
            // wrap when the end is the closing vertex, and never produces more than Count+1
            // points.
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
                        if (endIdx == lineString.Count - 1)
                            break;
                        else
                            idx = lineString.Count - 2;
                    }
                }
                if (coords.Count > lineString.Count)
                    break;
            }
            return coords.ToArray();
        }

        /// <summary>
        /// Forward scan with a 0.001 distance tolerance. The result includes the vertex nearest the
        /// start marker through the first later vertex near the end marker, with no wrap-around. It
        /// is empty when no vertex lies near the start marker.
        /// </summary>
        public Coordinate[] TopCoordinates()
        {
            LineString lineString = (geometria as Polygon).Coordinates;
            Coordinate start = poczatekGorySkarpy.Geometry.Coordinate;
            Coordinate end = koniecGorySkarpy.Geometry.Coordinate;

            List<Coordinate> coords = new List<Coordinate>();
            bool capture = false;
            for (int i = 0; i < lineString.NumPoints; ++i)
            {
                if (!capture)
                {
                    if (lineString[i].Distance(start) < 0.001)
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
        /// Needs the base LocalID check and a non-null geometria.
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
