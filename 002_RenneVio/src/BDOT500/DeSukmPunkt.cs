/*
 * Builds the SUKM point-symbol decorator from the SUKM entry of the points repository, in the SUKx
 * colour and tagged with a fixed "kl" attribute. It also holds the data class that turns the drawn
 * entity into geometry. The entity's type picks the shape: a block reference gives a point, a
 * closed polyline gives a surface and an open polyline gives a line.
 */
using BDOT500.DataModel.GESUT;
using DataModel = BDOT500.DataModel;
using BDOT500.Model;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSukmPunkt : DePunkt
    {
        public DeSukmPunkt() : this(new DeDataSukm())
        {
        }
        public DeSukmPunkt(GES_UrzadzeniaSiecKanalizacyjna feature)
            : this(new DeDataFixedGESSUK(feature, "SUKM"))
        {
        }
        public DeSukmPunkt(DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUKM"))
        {
        }

        /// <summary>
        /// The repository entry is cast with as, so an entry that is not a BDOT_Punkt reaches the
        /// base as null.
        /// </summary>
        public DeSukmPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("SUKM") as BDOT_Punkt, data, "SUKM")
        {
            Add(new DeSUKxColor());
            Add(new DeAttribute("SUKM", new FixedText("kl")));
        }
    }

    class DeDataSukm : DeDataGESSUKx
    {
        public DeDataSukm() : base(GES_RodzajUrzadzKanal.osadnikSzambo, "SUKM")
        {
        }

        protected override string kod => "SUKM";
        
        public override DataModel.Geometry.GeometryBase geometry
        {
            get
            {
                BlockReference blockR;
                Polyline poly;
                // Block references are tested first. An entity that is neither a block reference
                // nor a polyline falls through to null.
                if (e is BlockReference)
                {
                    blockR = e as BlockReference;
                    return geometryProvider.Point(blockR);
                }
                poly = e as Polyline;
                if (poly != null && poly.Closed)
                {
                    return geometryProvider.Surface(poly);
                }
                if (poly != null)
                {
                    return geometryProvider.Line(poly);
                }
                return null;
            }
        }
    }
}
