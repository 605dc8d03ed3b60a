/*
 * Wraps a model Area so XmlSerializer writes its value as element text and its unit as the uom
 * attribute, reading and writing the wrapped Area directly.
 */
using System.Xml.Serialization;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GML.EGIB
{
    public class Area_GML
    {
        [XmlIgnore] public Area area;
        public Area_GML() : this(new Area(0.0, "")) { }
        public Area_GML(Area a) { area = a; }

        [XmlAttribute("uom")]
        public string uom { get { return area.uom; } set { area.uom = value; } }

        [XmlText]
        public double Value { get { return area.area; } set { area.area = value; } }
    }
}
