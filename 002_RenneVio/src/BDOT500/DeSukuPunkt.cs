/*
 * Builds the SUKU point-symbol decorator from the SUKU entry of the points repository, in the SUKx
 * colour and tagged with a fixed "k" attribute. It also holds the data class that turns the drawn
 * entity into geometry. The getter returns a point for a block reference, a surface for a closed
 * polyline and a line for an open polyline.
 */
using BDOT500.DataModel.GESUT;
using DataModel = BDOT500.DataModel;
using RenneVio.Decorators;
using BDOT500.Model;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeSukuPunkt : DePunkt
    {
        public DeSukuPunkt() : this(new DeDataSuku())
        {
        }

        /// <summary>
        /// The repository entry is cast with as, so an entry of another type reaches the base as
        /// null.
        /// </summary>
        public DeSukuPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("SUKU") as BDOT_Punkt, data, "SUKU")
        {
            Add(new DeSUKxColor());
            // The attribute uses the same code and "k" text as the SUKU label decorator.
            Add(new Decorators.DeAttribute("SUKU", new FixedText("k")));
        }

        public DeSukuPunkt(GES_UrzadzeniaSiecKanalizacyjna feature)
            : this(new DeDataFixedGESSUK(feature, "SUKU"))
        {
        }

        public DeSukuPunkt(DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUKU"))
        {
        }
    }

    class DeDataSuku : DeDataGESSUKx
    {
        public DeDataSuku() : base(GES_RodzajUrzadzKanal.urzadzenieTechniczne, "SUKU")
        {
        }

        protected override string kod => "SUKU";

        public override DataModel.Geometry.GeometryBase geometry
        {
            get
            {
                ZwSoft.ZwCAD.DatabaseServices.Polyline poly;
                if (e is ZwSoft.ZwCAD.DatabaseServices.BlockReference)
                {
                    ZwSoft.ZwCAD.DatabaseServices.BlockReference blockR = e as ZwSoft.ZwCAD.DatabaseServices.BlockReference;
                    return geometryProvider.Point(blockR);
                }
                poly = e as ZwSoft.ZwCAD.DatabaseServices.Polyline;
                if (poly != null && poly.Closed)
                {
                    return geometryProvider.Surface(poly);
                }
                if (poly != null)
                {
                    return geometryProvider.Line(poly);
                }
                // An entity that is neither a block reference nor a polyline yields null geometry.
                return null;
            }
        }
    }
}
