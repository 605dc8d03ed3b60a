/*
 * Decorators, a label, a geometry reader and drawers for code SUCU items, which can be stored as a
 * block reference or as a closed or open polyline. DeDataSucu turns the drawn entity into point,
 * surface or line geometry. DeSucu styles a shape and DeSucuPunkt places the code's block symbol;
 * both use the SUCx colour. DeSucu_Description draws a fixed "c". Drawers for stored features pick
 * a decorator through format. The graphic-presentation drawer picks one from the geometry type
 * passed to formatof.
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
    class DeSucu : DeGESUTPoligon
    {
        /// <summary>
        /// With no arguments the data marks the item as urzadzenieTechniczne under code SUCU.
        /// </summary>
        public DeSucu() : this(new DeDataGESSUCx(GES_RodzajUrzadzCiepl.urzadzenieTechniczne, "SUCU")) { }
        public DeSucu(DeData data) : base(code: "SUCU", lineWeight: LineWeight.LineWeight018, data: data) { Add(new DeSUCxColor()); }
        public DeSucu(GES_UrzadzeniaSiecCieplownicza feature) : this(new DeDataFixedGESSUC(feature, "SUCU")) { }
        public DeSucu(global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "SUCU")) { }
    }

    class DeSucu_Description : DeGESUTDescription
    {
        /// <summary>
        /// Every overload ends in the DeDataLabel one, which fixes the text "c", size 1.5 and the
        /// colour; the Transaction overloads set tr only after that.
        /// </summary>
        public DeSucu_Description() : this(new DeDataLabel_GES("SUCU")) { }
        public DeSucu_Description(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr) : this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUCU"), tr) { }
        public DeSucu_Description(Transaction tr) : this(new DeNullDataLabel(), tr) { }
        public DeSucu_Description(DeDataLabel data) : base(txtSize: 1.5, txt: new FixedText("c"), code: "SUCU", data: data) { Add(new DeSUCxColor()); }
        public DeSucu_Description(DeDataLabel data, Transaction tr) : this(data) { this.tr = tr; }
    }

    class DeSucuPunkt : DePunkt
    {
        public DeSucuPunkt() : this(new DeDataSucu()) { }
        public DeSucuPunkt(GES_UrzadzeniaSiecCieplownicza feature) : this(new DeDataFixedGESSUC(feature, "SUCU")) { }
        /// <summary>
        /// The symbol is looked up in the points repository by code; the as-cast passes null if
        /// that entry is not a BDOT_Punkt. Besides the colour, an attribute named SUCU holding "c"
        /// is added.
        /// </summary>
        public DeSucuPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("SUCU") as BDOT_Punkt, data, "SUCU") { Add(new DeSUCxColor()); Add(new DeAttribute("SUCU", new FixedText("c"))); }
        public DeSucuPunkt(global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "SUCU")) { }
    }

    class DeDataSucu : DeDataGESSUCx
    {
        public DeDataSucu() : base(GES_RodzajUrzadzCiepl.urzadzenieTechniczne, "SUCU") { }
        protected override string kod { get { return "SUCU"; } }


        /// <summary>
        /// A block reference gives a point, a closed polyline a surface and an open polyline a
        /// line. Anything else, including a null entity, returns null because both type tests fail.
        /// </summary>
        public override geom.GeometryBase geometry
        {
            get
            {
                if(e is BlockReference)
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
    class SUCU_drawer : SUCx_Linear_drawer
    {
        public SUCU_drawer(GES_UrzadzeniaSiecCieplownicza feature, Transaction tr) : base(feature, tr) { }
        /// <summary>
        /// Each read builds a new polygon decorator from the node cast to a heat-network device;
        /// other node types give null.
        /// </summary>
        protected override Decorator format { get { return new DeSucu(bn as GES_UrzadzeniaSiecCieplownicza); } }
    }

    class SUCU_point_drawer : SUCx_Symbol_drawer
    {
        public SUCU_point_drawer(GES_UrzadzeniaSiecCieplownicza feature, Transaction tr) : base(feature, tr) { }

        /// <summary>
        /// Same cast as the linear drawer, but it places the block symbol instead.
        /// </summary>
        protected override Decorator format { get { return new DeSucuPunkt(bn as GES_UrzadzeniaSiecCieplownicza); } }
    }

    class SUCU_PG_drawer : SUCx_PG_drawer
    {
        public SUCU_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "SUCU", refFinder) { }

        /// <summary>
        /// The label text is again "c"; position, justification and rotation are read from the
        /// label record.
        /// </summary>
        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta) => new DeSucu_Description(Tr) { Position = Position(etykieta), Justification = new JustificationProvider(etykieta.justyfikacja), Rotation = new RotationProvider(etykieta.katObrotu), Content = new FixedText("c") };

        /// <summary>
        /// Only point geometry gets the block symbol; line, surface and any other geometry get the
        /// polygon decorator.
        /// </summary>
        protected override Decorator formatof(geom.GeometryBase geom)
        {
            if (geom is global::BDOT500.DataModel.Geometry.Point) { return new DeSucuPunkt(prezentacja); }
            else { return new DeSucu(prezentacja); }
        }
    }
    #endregion
}
