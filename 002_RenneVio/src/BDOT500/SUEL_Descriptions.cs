/*
 * Decorators, a geometry reader and drawers for code SUEL, which the drawers here draw only as the
 * code's block symbol. The symbol uses colour 255, 64, 64 and an "E" attribute. DeDataSuel records
 * new items as stacjaLadowaniaPojazdowElektr and converts the drawn entity with the same
 * block-then-polyline rules as the other device codes. No label decorator is made for this code.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.Model;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.services;
using geom = BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500
{
    #region Decorators
    class DeSuelPunkt : DePunkt
    {
        public DeSuelPunkt() : this(new DeDataSuel()) { }
        public DeSuelPunkt(GES_UrzadzeniaSiecElektroenergetyczna feature) : this(new DeDataFixedGESSUE(feature, "SUEL")) { }
        /// <summary>
        /// Symbol looked up by code, null if the entry is not a BDOT_Punkt; then the colour and an
        /// attribute named SUEL holding "E" are added.
        /// </summary>
        public DeSuelPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("SUEL") as BDOT_Punkt, data, "SUEL") { Add(new DeColor(255, 64, 64)); Add(new DeAttribute("SUEL", new FixedText("E"))); }
        public DeSuelPunkt(global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "SUEL")) { }
    }

    class DeDataSuel : DeDataGESSUE
    {
        public DeDataSuel() : base(GES_RodzajUrzadzElektr.stacjaLadowaniaPojazdowElektr, "SUEL") { }
        protected override string kod { get { return "SUEL"; } }

        /// <summary>
        /// A block reference gives a point, a closed polyline a surface and an open polyline a
        /// line; anything else returns null.
        /// </summary>
        public override geom.GeometryBase geometry
        {
            get
            {
                if (e is BlockReference)
                {
                    BlockReference br = e as BlockReference;
                    return geometryProvider.Point(br);
                }

                Polyline poly = e as Polyline;

                if (poly != null && poly.Closed)
                {
                    return geometryProvider.Surface(poly);
                }
                else if (poly != null)
                {
                    return geometryProvider.Line(poly);
                }
                else
                {
                    return null;
                }
            }
        }
    }
    #endregion

    #region Drawers
    class SUEL_point_drawer : SUEx_Symbol_drawer
    {
        public SUEL_point_drawer(GES_UrzadzeniaSiecElektroenergetyczna feature, Transaction tr) : base(feature, tr) { }

        protected override Decorator format { get { return new DeSuelPunkt(bn as GES_UrzadzeniaSiecElektroenergetyczna); } }
    }

    class SUEL_PG_drawer : SUEx_PG_drawer
    {
        public SUEL_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "SUEL", refFinder) { }
        /// <summary>
        /// Every label record yields null instead of a label decorator.
        /// </summary>
        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta) => null;
        /// <summary>
        /// The geometry argument is ignored; every geometry type gets the symbol.
        /// </summary>
        protected override Decorator formatof(geom.GeometryBase geom) => new DeSuelPunkt(prezentacja);
    }
    #endregion
}
