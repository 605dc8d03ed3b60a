/*
 * Defines SUWD point styling in black, reading geometry from entities with kind zdrojUliczny, and
 * symbol and presentation drawers. Every DeSuwdPunkt constructor chains into the data one, which
 * looks up the SUWD symbol and adds the colour. Styling is therefore the same whether data comes
 * from entities, a feature or a presentation. The presentation drawer formats every geometry with
 * the point decorator and creates no label decorator.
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
    class DeSuwdPunkt : DePunkt
    {
        public DeSuwdPunkt() : this(new DeDataSuwd())
        {
        }
        /// <summary>
        /// The symbol cast uses as, so an entry under "SUWD" that is not a BDOT_Punkt yields null.
        /// </summary>
        public DeSuwdPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("SUWD") as global::BDOT500.Model.BDOT_Punkt, data, "SUWD")
        {
            Add(new DeColor(0, 0, 0));
        }

        public DeSuwdPunkt(GES_UrzadzeniaSiecWodociagowa feature) : this(new DeDataFixedGESSUW(feature, "SUWD"))
        {
        }

        public DeSuwdPunkt(PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUWD"))
        {
        }
    }

    class DeDataSuwd : DeDataGESSUWx
    {
        public DeDataSuwd() : base(GES_RodzajUrzadzWod.zdrojUliczny, "SUWD") { }

        // need to set in final concrete class
        protected override string kod => "SUWD";
        public override GeometryBase geometry
        {
            get
            {
                // Checks in order: block reference gives a point, closed polyline a surface, open
                // polyline a line, anything else null.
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

    class SUWD_point_drawer : SUWx_Symbol_drawer
    {
        public SUWD_point_drawer(GES_UrzadzeniaSiecWodociagowa feature, Transaction tr) : base(feature, tr) { }
        override protected Decorator format => new DeSuwdPunkt(bn as GES_UrzadzeniaSiecWodociagowa);
    }

    class SUWD_PG_drawer : SUWx_PG_drawer
    {
        public SUWD_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "SUWD", refFinder)
        { }

        /// <summary>
        /// geom is not consulted; every presentation geometry is drawn as the SUWD point.
        /// </summary>
        protected override RenneVio.Decorators.Decorator formatof(GeometryBase geom) => new DeSuwdPunkt(prezentacja);
        /// <summary>
        /// Returning null means no label decorator is created for any etykieta.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => null;
    }
   
}
