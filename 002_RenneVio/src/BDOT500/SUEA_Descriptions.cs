/*
 * Decorators, a label, a geometry reader and drawers for code SUEA items on the electricity
 * network. They are drawn either as a DeGESUTPoligon shape or as the code's block symbol, both
 * with colour 0, 0, 0 passed straight to DeColor. DeDataSuea records new items as turbinaWiatrowa
 * and turns the drawn entity into point, surface or line geometry. Labels show a fixed "T". The
 * graphic-presentation drawer chooses between symbol and shape from the geometry type it receives.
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
    class DeSuea : DeGESUTPoligon
    {
        /// <summary>
        /// With no arguments the data marks the item as turbinaWiatrowa under code SUEA.
        /// </summary>
        public DeSuea() : this(new DeDataGESSUE(GES_RodzajUrzadzElektr.turbinaWiatrowa, "SUEA")) { }
        /// <summary>
        /// Colour is given as raw components rather than through one of the colour classes.
        /// </summary>
        public DeSuea(DeData data) : base(code: "SUEA", lineWeight: LineWeight.LineWeight018, data: data) { Add(new DeColor(0, 0, 0)); }
        public DeSuea(GES_UrzadzeniaSiecElektroenergetyczna feature) : this(new DeDataFixedGESSUE(feature, "SUEA")) { }
        public DeSuea(global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "SUEA")) { }
    }

    class DeSuea_Description : DeGESUTDescription
    {
        public DeSuea_Description() : this(new DeDataLabel_GES("SUEA")) { }
        /// <summary>
        /// Every overload ends here, with text "T" at size 1.5; the Transaction overloads set tr
        /// afterwards.
        /// </summary>
        public DeSuea_Description(DeDataLabel data) : base(txtSize: 1.5, txt: new FixedText("T"), code: "SUEA", data: data) { Add(new DeColor(0, 0, 0)); }
        public DeSuea_Description(DeDataLabel data, Transaction tr) : this(data) { this.tr = tr; }
        public DeSuea_Description(Transaction tr) : this(new DeNullDataLabel(), tr) { }
        public DeSuea_Description(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr) : this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUEA"), tr) { }
    }

    class DeSueaPunkt : DePunkt
    {
        public DeSueaPunkt() : this(new DeDataSuea()) { }
        public DeSueaPunkt(GES_UrzadzeniaSiecElektroenergetyczna feature) : this(new DeDataFixedGESSUE(feature, "SUEA")) { }
        /// <summary>
        /// Symbol looked up by code, null if the entry is not a BDOT_Punkt; only the colour is
        /// added, with no attribute, unlike the SUCU, SUCW and SUEL symbols.
        /// </summary>
        public DeSueaPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("SUEA") as BDOT_Punkt, data, "SUEA") { Add(new DeColor(0, 0, 0)); }
        public DeSueaPunkt(global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "SUEA")) { }
    }

    class DeDataSuea : DeDataGESSUE
    {
        public DeDataSuea() : base(GES_RodzajUrzadzElektr.turbinaWiatrowa, "SUEA") { }
        protected override string kod { get { return "SUEA"; } }

        /// <summary>
        /// A block reference gives a point, a closed polyline a surface and an open polyline a
        /// line; anything else, a null entity included, returns null.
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
    class SUEA_drawer : SUEx_Linear_drawer
    {
        public SUEA_drawer(GES_UrzadzeniaSiecElektroenergetyczna feature, Transaction tr) : base(feature, tr) { }
        /// <summary>
        /// Each read builds a new shape decorator from the node cast to an electricity-network
        /// device; other types give null.
        /// </summary>
        protected override Decorator format { get { return new DeSuea(bn as GES_UrzadzeniaSiecElektroenergetyczna); } }
    }

    class SUEA_point_drawer : SUEx_Symbol_drawer
    {
        public SUEA_point_drawer(GES_UrzadzeniaSiecElektroenergetyczna feature, Transaction tr) : base(feature, tr) { }

        /// <summary>
        /// Same cast, but it places the block symbol.
        /// </summary>
        protected override Decorator format { get { return new DeSueaPunkt(bn as GES_UrzadzeniaSiecElektroenergetyczna); } }
    }

    class SUEA_PG_drawer : SUEx_PG_drawer
    {
        public SUEA_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "SUEA", refFinder) { }

        /// <summary>
        /// Label text is "T"; position, justification and rotation come from the label record.
        /// </summary>
        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta) => new DeSuea_Description(Tr) { Position = Position(etykieta), Justification = new JustificationProvider(etykieta.justyfikacja), Rotation = new RotationProvider(etykieta.katObrotu), Content = new FixedText("T") };

        /// <summary>
        /// Point geometry gets the symbol; every other geometry type gets the shape decorator.
        /// </summary>
        protected override Decorator formatof(geom.GeometryBase geom)
        {
            if (geom is global::BDOT500.DataModel.Geometry.Point) { return new DeSueaPunkt(prezentacja); }
            else { return new DeSuea(prezentacja); }
        }
    }
    #endregion
}
