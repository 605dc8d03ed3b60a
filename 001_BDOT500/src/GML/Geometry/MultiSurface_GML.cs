/*
 * Maps a multi-surface to GML, with each member surface or polygon held in a
 * Geometry_Container_GML under surfaceMember. The constructor wraps the existing members for
 * writing, and after reading, Rebuild adds each container's geometry to the multi-surface.
 */
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BDOT500.GML.Geometry
{
    [XmlType("MultiSurface", Namespace = GML_Document.NsGml)]
    public class MultiSurface_GML : Geometry_GML
    {
        public MultiSurface_GML()
        {
            this.Geometry = new BDOT500.DataModel.Geometry.MultiSurface();
        }


        [XmlElement("surfaceMember", Namespace = GML_Document.NsGml)]
        public List<Geometry_Container_GML> segments { get; set; } = new List<Geometry_Container_GML>();

        /// <summary>
        /// The geometry passed in must be a MultiSurface, because its Surfaces list is read through
        /// the multiSurface cast.
        /// </summary>
        public MultiSurface_GML(GeometryBase surfaces) : base(surfaces)
        {
            this.multiSurface.Surfaces.ForEach(c =>
            {
                segments.Add(new Geometry_Container_GML(c));
            });
        }
        [XmlIgnore]
        public BDOT500.DataModel.Geometry.MultiSurface multiSurface
        {
            get
            {
                return this.Geometry as BDOT500.DataModel.Geometry.MultiSurface;
            }
            set
            {
                this.Geometry = value;
            }
        }

        public override void Rebuild()
        {
            foreach (Geometry_Container_GML seg in segments)
            {
                // Surface is tested before Polygon, and members of any other type, or null, are
                // skipped. Each call adds the members again.
                if (seg.Original is Surface)
                {
                    multiSurface.Add(seg.Original as Surface);
                }else if (seg.Original is Polygon)
                {
                    multiSurface.Add(seg.Original as Polygon);
                }

            }
        }

    }
}
