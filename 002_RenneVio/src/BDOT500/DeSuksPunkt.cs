/*
 * Builds the SUKS point-symbol decorator from the SUKS entry of the points repository, in the SUKx
 * colour. Unlike the SUKM and SUKU symbols, it adds no text attribute. It also holds the data
 * class that reports the geometry of the drawn entity according to the entity's type.
 */
using BDOT500.DataModel.GESUT;
using DataModel = BDOT500.DataModel;
using RenneVio.Decorators;
using BDOT500.Model;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSuksPunkt : DePunkt
    {
        public DeSuksPunkt() : this(new DeDataSuks())
        {
        }

        /// <summary>
        /// The repository entry is cast with as, so an entry of another type reaches the base as
        /// null.
        /// </summary>
        public DeSuksPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("SUKS") as BDOT_Punkt, data,"SUKS")
        {
            Add(new DeSUKxColor());
        }
        public DeSuksPunkt(GES_UrzadzeniaSiecKanalizacyjna feature)
            : this(new DeDataFixedGESSUK(feature, "SUKS"))
        {
        }
        public DeSuksPunkt(DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUKS"))
        {
        }
    }

    class DeDataSuks : DeDataGESSUKx
    {
        public DeDataSuks() : base(GES_RodzajUrzadzKanal.studniaKanalizacyjna, "SUKS")
        {
        }

        protected override string kod => "SUKS";
        
        public override DataModel.Geometry.GeometryBase geometry
        {
            get
            {
                Polyline poly;
                // A block reference maps to a point, a closed polyline to a surface and an open
                // polyline to a line. Anything else maps to null.
                if (e is BlockReference)
                {
                    BlockReference blockR = e as BlockReference;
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
