/*
 * Data record that wraps an existing object tied to a building and exposes its direction line
 * (poliliniaKierunkowa) as a start point and an end point for the stairs interface. The getters
 * read the two coordinates of the line's first segment, the setters overwrite their X and Y in
 * place, and SetDirection rebuilds the line from two points. All of these read and change the
 * feature obtained through FeatureData, so every change lands in that feature object.
 */
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel;
using RenneVio.EGIB;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD;
using ZwSoft.ZwCAD.Geometry;
using Segment = NetTopologySuite.Geometries.LineString;


namespace RenneVio.BDOT500
{
    class DeDataFixedEG_ObiektZwiazany: DeDataFixedEGB, IDeDataStairs
    {
        public DeDataFixedEG_ObiektZwiazany(EGB_ObiektTrwaleZwiazanyZBudynkiem otz, string kod) : base(otz, kod)
        {
        }

        private EGB_ObiektTrwaleZwiazanyZBudynkiem OTZ
        {
            get
            {
                return this.FeatureData as EGB_ObiektTrwaleZwiazanyZBudynkiem;
            }
        }

        public override GeometryBase geometry => OTZ.geometria;
         

        public Point3d? sp
        {
          
            get

            {
                // With no direction line there is no start point, so null is returned rather than
                // a default point.
                if(OTZ.poliliniaKierunkowa == null)
                {
                    return null;
                }
                Curve curve = OTZ.poliliniaKierunkowa as Curve;
                Segment segm = curve.Segments[0] as Segment;
                // Coordinates[0] is the first vertex of segment 0; CoordinatesUnificator.Get turns
                // it into the returned point.
                var result = CoordinatesUnificator.Get(  segm.Coordinates[0]);
                return result;


            }

            set
            {
                Curve curve = OTZ.poliliniaKierunkowa as Curve;
                Segment segm = curve.Segments[0] as Segment;
                // Only X and Y are written, so the Z of the given point is dropped, and the
                // coordinate is changed in place inside the existing segment.
                segm.Coordinates[0].X = value.Value.X;
                segm.Coordinates[0].Y = value.Value.Y;
   


            }
           
        }

        public Point3d? ep
        {
            get
            {
                if (OTZ.poliliniaKierunkowa == null)
                {
                    return null;
                }
                Curve curve = OTZ.poliliniaKierunkowa as Curve;
                Segment segm = curve.Segments[0] as Segment;
                // Coordinates[1], the second vertex of the first segment, serves as the end point.
                return CoordinatesUnificator.Get(segm.Coordinates[1]);
            }

            set
            {
                Curve curve = OTZ.poliliniaKierunkowa as Curve;
                Segment segm = curve.Segments[0] as Segment;
                segm.Coordinates[1].X = value.Value.X;
                segm.Coordinates[1].Y = value.Value.Y;
             

            }
        }
        public void SetDirection(Point3d p0, Point3d p1)
        {
            // Both points become two-dimensional coordinates. For example, p0 (1, 2, 5) and p1 (3,
            // 4, 0) give (1, 2) and (3, 4).
            var c = new NetTopologySuite.Geometries.CoordinateList { new NetTopologySuite.Geometries.Coordinate(p0.X, p0.Y), new NetTopologySuite.Geometries.Coordinate(p1.X, p1.Y) };
            if (OTZ.poliliniaKierunkowa != null)
            {
                Curve curve = OTZ.poliliniaKierunkowa as Curve;
                // Existing segments are cleared before the new coordinate list is added, so none
                // of the old direction line remains.
                curve.Segments.Clear();
                curve.Add(c);
                     
            } 
            else
            {
                // With no direction line, a new Curve is made, filled with the two points and
                // attached to the feature.
                Curve curve = new Curve("abc","srs_2177");
                curve.Add(c);
                OTZ.poliliniaKierunkowa = curve;
            } 
           


        }

    }
}
