/*
 * Maps a surface with a single boundary to a GML Surface made of polygon patches. The constructor
 * turns the boundary into one patch for writing. After reading, Rebuild copies the first patch's
 * exterior ring into the surface boundary. AddPolygonPatch lets callers append more patches, which
 * stay in patches but do not reach the boundary.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using NetTopologySuite.Geometries;
using BDOT500.DataModel.Geometry;

namespace BDOT500.GML.Geometry
{
    [XmlType("Surface", Namespace = GML_Document.NsGml)]
    public class Surface_GML : Geometry_GML
    {
        public Surface_GML() : this(new BDOT500.DataModel.Geometry.Surface())
        {
        }

        [XmlElement("patches", Namespace = GML_Document.NsGml)]
        public Patches_GML patches { get; set; } = new Patches_GML();

        public Surface_GML(BDOT500.DataModel.Geometry.Surface surface) : base(surface)
        {
            // Replaces the list the initializer made, so a surface without a boundary starts with
            // no patches.
            patches = new Patches_GML();

            // Ensure a default patch exists when reading existing Surface data.
            if (surface != null && surface.Boundary != null)
            {
                var patch = new PolygonPatch_GML();
                patch.exterior = new Exterior_GML()
                {
                    LinearRing = new LinearRing_GML(surface.Boundary)
                };
                patches.PolygonPatches.Add(patch);
            }
        }

        [XmlIgnore]
        public BDOT500.DataModel.Geometry.Surface surface
        {
            get { return this.Geometry as BDOT500.DataModel.Geometry.Surface; }
        }

        /// <summary>
        /// Not serialized; it reads and sets the boundary directly as a LinearRing_GML.
        /// </summary>
        [XmlIgnore]
        public LinearRing_GML exterior
        {
            get
            {
                return new LinearRing_GML(surface.Boundary);
            }
            set
            {
                surface.Boundary = value.Ring;
            }
        }

        // Convenience accessors for multiple polygon patches
        [XmlIgnore]
        public List<PolygonPatch_GML> PolygonPatches => patches?.PolygonPatches ?? new List<PolygonPatch_GML>();

        public override void Rebuild()
        {
            // Primary rebuild path: use first polygon patch boundary
            if (PolygonPatches.Count > 0)
            {
                var first = PolygonPatches[0];
                // Patches after the first are ignored, and a first patch without a ring leaves the
                // boundary as it was.
                if (first.exterior?.LinearRing?.Ring != null)
                {
                    surface.Boundary = first.exterior.LinearRing.Ring;
                }
            }
        }

        public void AddPolygonPatch(PolygonPatch_GML patch)
        {
            // PolygonPatches returns a new, unconnected list while patches is null, so patches is
            // created here to keep the added patch.
            if (patches == null)
                patches = new Patches_GML();
            patches.PolygonPatches.Add(patch);
        }

        /// <summary>
        /// A LinearRing is a NetTopologySuite line string, so it goes straight into LinearRing_GML.
        /// </summary>
        public void AddPolygonPatch(NetTopologySuite.Geometries.LinearRing exteriorRing)
        {
            var patch = new PolygonPatch_GML();
            patch.exterior = new Exterior_GML()
            {
                LinearRing = new LinearRing_GML(exteriorRing)
            };
            AddPolygonPatch(patch);
        }
    }
}
