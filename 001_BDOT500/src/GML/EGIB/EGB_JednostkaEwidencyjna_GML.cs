/*
 * Serializes an EGB_JednostkaEwidencyjna model as GML. Geometry, unit identifier and name go
 * straight to and from the model, while boundary points come from a list filled once in the
 * constructor. That list gets one Link_GML wrapping a null link for every coordinate of every
 * surface in the model's multisurface. Its length therefore follows the vertex count, but its
 * entries carry no link targets. Nothing in this class writes the list back to the model.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.GML.Geometry;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BDOT500.GML.EGIB
{
    public class EGB_JednostkaEwidencyjna_GML : EGB_OgolnyObiekt_GML
    {
        public EGB_JednostkaEwidencyjna_GML() : this(new EGB_JednostkaEwidencyjna())
        {

        }
        private List<Link_GML> _punktyGranicy = new List<Link_GML>();
        /// <summary>
        /// The loop runs only when geometria and multisurface.Surfaces are both non-null. For
        /// example, two surfaces with 5 and 4 coordinates give nine entries. Each surface's
        /// Coordinates is cast to a NetTopologySuite Geometry, and that Geometry's Coordinates
        /// array supplies the count.
        /// </summary>
        public EGB_JednostkaEwidencyjna_GML(EGB_JednostkaEwidencyjna je) : base(je)
        {
            if (je.geometria != null && je.multisurface.Surfaces!=null)
            {
                foreach (var surface in je.multisurface.Surfaces)
                {
                    foreach (var i in ((NetTopologySuite.Geometries.Geometry)surface.Coordinates).Coordinates)
                    {
                        _punktyGranicy.Add(new Link_GML((BDOT500.DataModel.Link)null));
                    }
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public EGB_JednostkaEwidencyjna JednostkaEwidencyjna
        {
            get { return this.Original as EGB_JednostkaEwidencyjna; }
        }
        [System.Xml.Serialization.XmlElement("geometria", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public Geometry_Container_GML geometria
        {
            get
            {
                return new Geometry_Container_GML(JednostkaEwidencyjna.geometria);
            }
            set
            {
                JednostkaEwidencyjna.geometria = value.Original;
            }
        }

        [System.Xml.Serialization.XmlElement("idJednostkiEwid", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string idJednostkiEwid
        {
            get
            {
                return JednostkaEwidencyjna.idJednostkiEwid;
            }
            set
            {
                JednostkaEwidencyjna.idJednostkiEwid = value;
            }
        }
        [System.Xml.Serialization.XmlElement("nazwaWlasna", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public string nazwaWlasna
        {
            get
            {
                return JednostkaEwidencyjna.nazwaWlasna;
            }
            set
            {
                JednostkaEwidencyjna.nazwaWlasna = value;
            }
        }
        /// <summary>
        /// This is a get-only list, so when reading XML the serializer appends each
        /// punktGranicyJednEwid element to the constructor-built list.
        /// </summary>
        [System.Xml.Serialization.XmlElement("punktGranicyJednEwid", Namespace = "ewidencjaGruntowIBudynkow:1.0")]
        public List<Link_GML> punktGranicyJednEwid
        {
            get
            {
                return _punktyGranicy;
            }
        }
    }
}
