/*
 * Decorators, a label, a geometry reader and drawers for code SUCW, which the drawers here only
 * ever draw as the code's block symbol with the SUCx colour and a "c" attribute. DeDataSucw
 * records the item as zasuwaZawor. It converts the entity to geometry in this order: block
 * reference first, then closed or open polyline. One drawer styles a stored device feature. The
 * other styles a graphic-presentation record and turns its labels into DeSucw_Description texts.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    #region Decorators
    class DeSucwPunkt : DePunkt
    {
        public DeSucwPunkt() : this(new DeDataSucw()) { }
        /// <summary>
        /// The symbol is looked up by code; a null comes through if the repository entry is not a
        /// BDOT_Punkt. An attribute named SUCW holding "c" is added after the colour.
        /// </summary>
        public DeSucwPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("SUCW") as BDOT_Punkt, data, "SUCW") { Add(new DeSUCxColor()); Add(new DeAttribute("SUCW", new FixedText("c"))); }
        public DeSucwPunkt(GES_UrzadzeniaSiecCieplownicza feature) : this(new DeDataFixedGESSUC(feature, "SUCW")) { }
        public DeSucwPunkt(global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "SUCW")) { }
    }

    class DeDataSucw : DeDataGESSUCx
    {
        public DeDataSucw() : base(GES_RodzajUrzadzCiepl.zasuwaZawor, "SUCW") { }
        protected override string kod { get { return "SUCW"; } }

        /// <summary>
        /// A block reference gives a point, a closed polyline a surface and an open polyline a
        /// line; any other entity, or none, returns null.
        /// </summary>
        public override GeometryBase geometry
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

    class DeSucw_Description : DeGESUTDescription
    {
        public DeSucw_Description() : this(new DeDataLabel_GES("SUCW")) { }
        public DeSucw_Description(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr) : this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUCW"), tr) { }
        public DeSucw_Description(Transaction tr) : this(new DeNullDataLabel(), tr) { }
        /// <summary>
        /// Fixed text "c" at size 1.5 with the SUCx colour; the other overloads only supply data or
        /// a transaction and end here.
        /// </summary>
        public DeSucw_Description(DeDataLabel data) : base(txtSize: 1.5, txt: new FixedText("c"), code: "SUCW", data: data) { Add(new DeSUCxColor()); }
        public DeSucw_Description(DeDataLabel data, Transaction tr) : this(data) { this.tr = tr; }
    }
    #endregion

    #region Drawers
    class SUCW_point_drawer : SUCx_Symbol_drawer
    {
        public SUCW_point_drawer(GES_UrzadzeniaSiecCieplownicza feature, Transaction tr) : base(feature, tr) { }

        /// <summary>
        /// A new symbol decorator on each read; the cast gives null when the node is not a
        /// heat-network device.
        /// </summary>
        protected override Decorator format { get { return new DeSucwPunkt(bn as GES_UrzadzeniaSiecCieplownicza); } }
    }

    class SUCW_PG_drawer : SUCx_PG_drawer
    {
        public SUCW_PG_drawer(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "SUCW", refFinder) { }

        /// <summary>
        /// Labels always read "c" and take their placement, justification and rotation from the
        /// label record.
        /// </summary>
        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta) => new DeSucw_Description(Tr) { Position = Position(etykieta), Justification = new JustificationProvider(etykieta.justyfikacja), Rotation = new RotationProvider(etykieta.katObrotu), Content = new FixedText("c") };
        /// <summary>
        /// The geometry argument is ignored, so line or surface geometry also gets the block
        /// symbol.
        /// </summary>
        protected override Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom) => new DeSucwPunkt(prezentacja);
    }
    #endregion
}
