/*
 * Defines how SUWG points are styled in black, how entities are read as geometry with kind
 * studniaGlebinowa, and how symbol and presentation drawers use them. Entity, feature and
 * presentation sources each become a DeData object and chain into one constructor. That
 * constructor fetches the SUWG symbol and adds the colour. The presentation drawer draws the point
 * decorator for any geometry and supplies no label decorator.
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
    class DeSuwgPunkt : DePunkt
    {
        public DeSuwgPunkt() : this(new DeDataSuwg())
        {
        }
        /// <summary>
        /// The shared constructor: a repository entry under "SUWG" that is not a BDOT_Punkt becomes
        /// null through as.
        /// </summary>
        public DeSuwgPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("SUWG") as global::BDOT500.Model.BDOT_Punkt, data, "SUWG")
        {
            Add(new DeColor(0, 0, 0));
        }

        public DeSuwgPunkt(GES_UrzadzeniaSiecWodociagowa feature) : this(new DeDataFixedGESSUW(feature, "SUWG"))
        {
        }

        public DeSuwgPunkt(PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUWG"))
        {
        }
    }

    class DeDataSuwg : DeDataGESSUWx
    {
        public DeDataSuwg() : base(GES_RodzajUrzadzWod.studniaGlebinowa, "SUWG") { }

        // need to set in final concrete class
        protected override string kod => "SUWG";

        public override GeometryBase geometry
        {
            get
            {
                // Block references map to points, closed polylines to surfaces and other polylines
                // to lines; other entities give null, and the closed test must stay first.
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

    class SUWG_point_drawer : SUWx_Symbol_drawer
    {
        public SUWG_point_drawer(GES_UrzadzeniaSiecWodociagowa feature, Transaction tr) : base(feature, tr) { }
        override protected Decorator format => new DeSuwgPunkt(bn as GES_UrzadzeniaSiecWodociagowa);
    }

    class SUWG_PG_drawer : SUWx_PG_drawer
    {
        public SUWG_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "SUWG", refFinder)
        { }

        /// <summary>
        /// The same point decorator is returned whatever geom holds.
        /// </summary>
        protected override RenneVio.Decorators.Decorator formatof(GeometryBase geom) => new DeSuwgPunkt(prezentacja);
        /// <summary>
        /// No label decorator is made; null is returned for every etykieta.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => null;
    }
   
}
