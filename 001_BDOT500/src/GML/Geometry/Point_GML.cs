/*
 * Maps a point to a GML pos element. Point_GML and Pos_GML keep the point in their own Px field
 * and read and write its coordinate text through ToStringConverters.
 */
using BDOT500.DataModel.Geometry;
using System.Xml.Serialization;
using BDOT500.Services;

namespace BDOT500.GML.Geometry
{
    [XmlType("Point", Namespace = GML_Document.NsGml)]
    public class Point_GML : Geometry_GML
    {
        [XmlIgnore]
        public BDOT500.DataModel.Geometry.Point Px;


        [XmlElement("pos", Namespace = GML_Document.NsGml)]
        public string pos
        {
            get
            {
                return ToStringConverters.PointToPos(Px.Geometry);
            }
            set
            {
                NetTopologySuite.Geometries.Point p = new NetTopologySuite.Geometries.Point(0, 0);
                // Text that PosToPoint rejects leaves the previous coordinate in place.
                if (ToStringConverters.PosToPoint(value, ref p))
                {
                    Px.Geometry = p;
                }
            }
        }

        /// <summary>
        /// Fills Px only. The base Geometry, which backs id and srsName, is not set here.
        /// </summary>
        public Point_GML(double X, double Y, string id, string srsName)
        {
            Px = new BDOT500.DataModel.Geometry.Point(X, Y, id, srsName);
        }

        public Point_GML(BDOT500.DataModel.Geometry.Point px) : base(px)
        {
            Px = px;
        }

        /// <summary>
        /// Chains through the point constructor, so Px and the base Geometry refer to the same new
        /// point.
        /// </summary>
        public Point_GML() : this(new BDOT500.DataModel.Geometry.Point())
        {
        }
    }

    public class Pos_GML : Geometry_GML
    {
        [XmlIgnore]
        public BDOT500.DataModel.Geometry.Point Px;

        [XmlElement("pos", Namespace = GML_Document.NsGml)]
        public string pos
        {
            get
            {
                return ToStringConverters.PointToPos(Px.Geometry);
            }
            set
            {
                NetTopologySuite.Geometries.Point p = new NetTopologySuite.Geometries.Point(0, 0);
                if (ToStringConverters.PosToPoint(value, ref p))
                {
                    // Px is created on the first readable pos only, because this class sets no
                    // point at construction.
                    if (Px == null) Px = new BDOT500.DataModel.Geometry.Point();
                    Px.Geometry = p;
                }
            }
        }
    }
}
