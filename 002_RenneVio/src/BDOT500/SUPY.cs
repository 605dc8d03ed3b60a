/*
 * Draws SUPY features of kind slupTrakcyjny as the SUPY point symbol from the plugin points
 * repository, coloured by DeSUPxColor. DeDataSupy turns a picked CAD entity into geometry for a
 * new feature. SUPY_drawer draws stored features with that symbol whatever their geometry type.
 * SUPY_PG_drawer does the same for presentations but builds no labels.
 */
using RenneVio.Decorators;
using BDOT500.DataModel.GESUT;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.Model;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.services;
using RenneVio.services.Drawers;

namespace RenneVio.BDOT500
{
    class DeSupyPunkt : DePunkt
    {
        public DeSupyPunkt() : this(new DeDataSupy())
        {
        }

        /// <summary>
        /// The repository entry is cast with as, so a SUPY entry that is not a BDOT_Punkt reaches
        /// the base as null.
        /// </summary>
        public DeSupyPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("SUPY") as BDOT_Punkt, data, "SUPY")
        {
            this.Add(new DeSUPxColor());
        }

        public DeSupyPunkt(global::BDOT500.DataModel.GESUT.GES_InneUrzadzeniaTowarzyszace feature) : this(new DeDataFixedGESSUP(feature, "SUPY")
        { })
        { }
        public DeSupyPunkt(global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUPY"))
        { }
    }

    class DeDataSupy : DeDataGESSUPx
    {
        public DeDataSupy() : base(GES_RodzajInneUrzadzTow.slupTrakcyjny, "SUPY")
        {
        }

        protected override string kod => "SUPY";

        public override GeometryBase geometry
        {
            get
            {
                // A block reference becomes a point, a closed polyline a surface and an open
                // polyline a line. Any other entity, or none, gives null.
                if (e is BlockReference)
                {
                    var b = e as BlockReference;
                    return geometryProvider.Point(b);
                }
                var pl = e as Polyline;
                if (pl != null && pl.Closed)
                {
                    return geometryProvider.Surface(pl);
                }
                else if (pl != null)
                {
                    return geometryProvider.Line(pl);
                }
                return null;
            }
        }
    }

    class SUPY_drawer : SUP_drawer
    {
        public SUPY_drawer(GES_InneUrzadzeniaTowarzyszace feature, Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// The same point decorator is used even when Draw below dispatches a curve or a polygon.
        /// </summary>
        protected override Decorator format => new DeSupyPunkt(urzadzenie);

        public override ErrorStatus Draw(GeometryBase geometry)
        {
            return geometry switch
            {
                global::BDOT500.DataModel.Geometry.Curve l => Draw(l),
                Polygon p => Draw(p),
                Point p => Draw(p),
                _ => ErrorStatus.InvalidInput,
            };
        }
    }

    class SUPY_PG_drawer : SUPx_PG_drawer
    {
        public SUPY_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "SUPY", refFinder)
        {
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            // geom is ignored, so every presentation gets the point decorator.
            return new DeSupyPunkt(prezentacja);
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // No label decorator is made for any etykieta.
            return null;
        }
    }
}
