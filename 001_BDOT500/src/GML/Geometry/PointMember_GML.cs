/*
 * Holds a Point and exposes it as a gml Point element: the getter wraps the stored point in a new
 * Point_GML each time, and the setter keeps that wrapper's Px.
 */
using BDOT500.DataModel.Geometry;
using System.Xml.Serialization;

namespace BDOT500.GML.Geometry
{
    public class PointMember_GML
    {

        #region constructors
        /// <summary>
        /// Needed by XmlSerializer; point stays null until a Point element is read.
        /// </summary>
        public PointMember_GML() { }

        public PointMember_GML(Point px)
        {
            this.point = px;
        }
        #endregion

        #region serialization
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Point point { get; set; }

        [System.Xml.Serialization.XmlElement("Point", Namespace = "http://www.opengis.net/gml/3.2")]
        public Point_GML getpoint
        {
            get
            {
                return new Point_GML(point);
            }
            set
            {
                point = value.Px;
            }
        }
        #endregion


    }
}
