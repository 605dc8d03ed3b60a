/*
 * Maps a MultiPoint to a gml MultiPoint: the constructor wraps each point as a pointMember
 * container, and after deserialization Rebuild copies the read containers back into the wrapped
 * MultiPoint.
 */
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BDOT500.GML.Geometry
{
    [System.Xml.Serialization.XmlType("MultiPoint", Namespace = GML_Document.NsGml)]
    public class MultiPoint_GML : Geometry_GML
    {
        [System.Xml.Serialization.XmlElement("pointMember", Namespace = GML_Document.NsGml)]
        public List<Geometry_Container_GML> points { get; set; } = new List<Geometry_Container_GML>();

        public MultiPoint_GML() : this(new MultiPoint())
        { }

        public MultiPoint_GML(MultiPoint mpoint)
          : base(mpoint)
        {
            foreach (Point p in mpoint.Points)
            {
                points.Add(new Geometry_Container_GML(p));
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MultiPoint multipoint { get { return Geometry as MultiPoint; } set { Geometry = value; } }

        /// <summary>
        /// Appends without clearing, so on a wrapper built from a MultiPoint, or on a second call,
        /// each point is added again; a container whose Original is not a Point passes null.
        /// </summary>
        public override void Rebuild()
        {
            points.ForEach(s => multipoint.Add(s.Original as Point));

        }
    }    
}
