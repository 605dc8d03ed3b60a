/*
 * Converts NetTopologySuite coordinates into CAD points, swapping X and Y when ProjectionExtender
 * reports the current EPSG code as axis-reversed. The EPSG code is one static value shared by
 * every caller. Drawers reset it from each feature's or label's srs before converting, so the last
 * SetEPSG call decides how every later Get, Get2D or Unify behaves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RenneVio.Projections.services;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.Projections;
using NetTopologySuite.Geometries;
using ZwSoft.ZwCAD.Geometry;


namespace RenneVio.services.CRC
{
    public class CoordinatesUnificator
    {
        /// <summary>
        /// Global and mutable. Zero until an srs has been set.
        /// </summary>
        public static int EPSG = 0;

        internal static Point3d Get(NetTopologySuite.Geometries.Coordinate coordinate)
        {
            // Z is always 0. For a reversed code, coordinate (X=100, Y=200) becomes Point3d(200,
            // 100, 0).
            if (ProjectionExtender.IsReversedXY(EPSG))
                return new Point3d(coordinate.Y, coordinate.X, 0);

            return new Point3d(coordinate.X, coordinate.Y, 0);
        }

        internal static Point2d Get2D(NetTopologySuite.Geometries.Coordinate coordinate)
        {
            if (ProjectionExtender.IsReversedXY(EPSG))
                return new Point2d(coordinate.Y, coordinate.X);

            return new Point2d(coordinate.X, coordinate.Y);
        }
        /// <summary>
        /// Swaps the two values in place, only for a reversed EPSG code.
        /// </summary>
        internal static void Unify(ref double X, ref double Y)
        {
            if(ProjectionExtender.IsReversedXY(EPSG))
            {
                var tmp = X;
                X = Y;
                Y = tmp;
            }
        }

        internal static void Unify(ref NetTopologySuite.Geometries.Coordinate coord)
        {
            if(ProjectionExtender.IsReversedXY(EPSG))
            {
                var tmp = coord.X;
                coord.X = coord.Y;
                coord.Y = tmp;
            }
        }
        internal static Point3d Get(NetTopologySuite.Geometries.Point coordinate)
        {
            return Get(coordinate.Coordinate);
        }
        internal static Point2d Get2D(NetTopologySuite.Geometries.Point coordinate)
        {
            return Get2D(coordinate.Coordinate);
        }
        /// <summary>
        /// Keeps the input order. An empty array gives an empty list.
        /// </summary>
        internal static List<Point2d> Get2D(NetTopologySuite.Geometries.Coordinate[] coords)
        {
            List<Point2d> points = new List<Point2d>();
            for(int i = 0; i < coords.Count(); i++)
            {
                NetTopologySuite.Geometries.Coordinate coord = coords[i];
                points.Add(Get2D(coord));
            }
            return points;
        }

        /// <summary>
        /// Event handler form of SetEPSG(int), fired when a map's EPSG is chosen.
        /// </summary>
        internal static void OnEpsgSelected(object sender, global::BDOT500.ProjektMapy.EPSGEventArgs e)
        {
            SetEPSG(e.EPSG);
        }
        internal static void SetEPSG(int srs)
        {
            EPSG = srs;
        }
        /// <summary>
        /// Accepts either a bare number or a prefixed code. "2180" parses directly. For "EPSG:2180"
        /// the first TryParse fails and sets EPSG to 0, so the text after the last ':' is parsed,
        /// giving 2180. If that also fails, EPSG stays 0.
        /// </summary>
        internal static void SetEPSG(string srs)
        {
            if (Int32.TryParse(srs, out EPSG))
                return;


            string[] splitSrs = srs.Split(':');
            if (EPSG == 0 && splitSrs.Length > 0 )
                Int32.TryParse(splitSrs.Last(), out EPSG);


            return;
        }
    }
}
