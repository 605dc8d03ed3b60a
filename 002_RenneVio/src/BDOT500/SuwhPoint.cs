/*
 * Defines SUWH points with the shared SUWx colour, entity reading with the device kind hydrant,
 * and symbol and presentation drawers. Every DeSuwhPunkt constructor funnels into the data
 * constructor, which fetches the SUWH symbol and adds the colour. The source can be entities, a
 * feature or a presentation. The presentation drawer styles every geometry as the point and
 * returns no label decorator.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500
{
    class DeSuwhPunkt : DePunkt
    {
        public DeSuwhPunkt() : this(new DeDataSuwh())
        {
        }
        /// <summary>
        /// All other constructors end here, so the SUWx colour is added once; the as cast gives
        /// null if the "SUWH" entry is not a BDOT_Punkt.
        /// </summary>
        public DeSuwhPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("SUWH") as global::BDOT500.Model.BDOT_Punkt, data, "SUWH")
        {
            Add(new DeSUWxColor());
        }

        public DeSuwhPunkt(GES_UrzadzeniaSiecWodociagowa feature) : this(new DeDataFixedGESSUW(feature, "SUWH"))
        {
        }

        public DeSuwhPunkt(PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUWH"))
        {
        }
    }

    class DeDataSuwh : DeDataGESSUWx
    {
        public DeDataSuwh() : base(GES_RodzajUrzadzWod.hydrant, "SUWH") { }

        // need to set in final concrete class
        protected override string kod => "SUWH";

        public override GeometryBase geometry
        {
            get
            {
                // Order: block reference to point, closed polyline to surface, other polyline to
                // line, anything else null; swapping the polyline tests would read closed outlines
                // as lines.
                if (e is BlockReference)
                {
                    BlockReference blockRef = e as BlockReference;
                    return geometryProvider.Point(blockRef);
                }

                if (e is Polyline poly && poly.Closed)
                {
                    return geometryProvider.Surface(poly);
                }

                else if (e is Polyline poly_l)
                {
                    return geometryProvider.Line(poly_l);
                }

                return null;

            }
        }
    }

    class SUWH_point_drawer : SUWx_Symbol_drawer
    {
        public SUWH_point_drawer(GES_UrzadzeniaSiecWodociagowa feature, Transaction tr) : base(feature, tr) { }
        override protected Decorator format => new DeSuwhPunkt(bn as GES_UrzadzeniaSiecWodociagowa);
    }

    class SUWH_PG_drawer : SUWx_PG_drawer
    {
        public SUWH_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "SUWH", refFinder)
        { }

        /// <summary>
        /// Ignores geom, so each presentation is drawn as the SUWH point.
        /// </summary>
        protected override RenneVio.Decorators.Decorator formatof(GeometryBase geom) => new DeSuwhPunkt(prezentacja);
        /// <summary>
        /// null here means no label decorator is produced for any etykieta.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => null;
    }
   
}
