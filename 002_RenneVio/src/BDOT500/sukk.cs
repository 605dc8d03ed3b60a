/*
 * Defines how SUKK sewer devices of kind kratkaSciekowa are drawn, either as a polygon outline or
 * as a point symbol. DeSukk draws the outline with a 0.18 mm line weight, and DeSukkPunkt draws
 * the symbol with a fixed "k" attribute; both use the sewer colour. The data class maps a block
 * reference to a point and a polyline to a surface or a line. There are separate feature drawers
 * for the outline and the symbol, while the presentation drawer chooses by geometry type. Labels
 * become descriptions whose fixed text is "k".
 */
namespace RenneVio.BDOT500
{
    using global::BDOT500.DataModel;
    using global::BDOT500.DataModel.GESUT;
    using global::BDOT500.DataModel.Geometry;
    using global::BDOT500.ProjektMapy;
    using RenneVio.Decorators;
    using RenneVio.services;
    using ZWLibrary;
    using ZwSoft.ZwCAD.DatabaseServices;

    internal class DeSukk : DeGESUTPoligon
    {
        public DeSukk()
            : this(new DeDataGESSUKx(GES_RodzajUrzadzKanal.kratkaSciekowa, "SUKK"))
        {
        }

        public DeSukk(DeData data)
            : base(LineWeight.LineWeight018, "SUKK", data)
        {
            this.Add(new DeSUKxColor());
        }

        public DeSukk(GES_UrzadzeniaSiecKanalizacyjna feature)
            : this(new DeDataFixedGESSUK(feature, "SUKK"))
        {
        }

        public DeSukk(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUKK"))
        {
        }
    }

    internal class DeSukk_Description : DeGESUTDescription
    {
        public DeSukk_Description()
            : this(new DeDataLabel_GES("SUKK"))
        {
        }

        public DeSukk_Description(DeDataLabel data)
            : base(1.5, new FixedText("k"), data, "SUKK")
        {
            this.Add(new DeSUKxColor());
        }

        /// <summary>
        /// Chains through the data constructor, which adds the colour, and only then stores the
        /// transaction.
        /// </summary>
        public DeSukk_Description(PrezentacjaGraficzna feature, Transaction tr)
            : this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUKK"))
        {
            this.tr = tr;
        }
    }

    internal class DeSukkPunkt : DePunkt
    {
        public DeSukkPunkt()
            : this(new DeDataSukk())
        {
        }

        /// <summary>
        /// The symbol definition is fetched by the code SUKK, and the `as` cast gives null for a
        /// non-BDOT_Punkt item. The colour and the "k" attribute are appended after the base
        /// decorators.
        /// </summary>
        public DeSukkPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("SUKK") as global::BDOT500.Model.BDOT_Punkt, data, "SUKK")
        {
            this.Add(new DeSUKxColor());
            this.Add(new DeAttribute("SUKK", new FixedText("k")));
        }

        public DeSukkPunkt(GES_UrzadzeniaSiecKanalizacyjna feature)
            : this(new DeDataFixedGESSUK(feature, "SUKK"))
        {
        }

        public DeSukkPunkt(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUKK"))
        {
        }
    }

    internal class DeDataSukk : DeDataGESSUKx
    {
        public DeDataSukk()
            : base(GES_RodzajUrzadzKanal.kratkaSciekowa, "SUKK")
        {
        }

        protected override string kod
        {
            get { return "SUKK"; }
        }

        /// <summary>
        /// The block reference check runs first. For polylines, the Closed flag decides between
        /// surface and line, and any other entity returns null.
        /// </summary>
        public override GeometryBase geometry
        {
            get
            {
                if (this.e is BlockReference)
                {
                    BlockReference ent = this.e as BlockReference;

                    return this.geometryProvider.Point(ent);
                }

                var pl = this.e as Polyline;

                if (pl != null && pl.Closed) return this.geometryProvider.Surface(pl);

                if (pl != null) return this.geometryProvider.Line(pl);

                return null;
            }
        }
    }

    /// <summary>
    /// Draws a SUKK feature as an outline through SUKx_Linear_drawer. SUKK_point_drawer below draws
    /// the same kind of feature as a symbol.
    /// </summary>
    internal class SUKK_drawer : SUKx_Linear_drawer
    {
        public SUKK_drawer(GES_UrzadzeniaSiecKanalizacyjna feature, Transaction tr)
            : base(feature, tr)
        {
        }

        protected override Decorator format
        {
            get { return new DeSukk(this.bn as GES_UrzadzeniaSiecKanalizacyjna); }
        }
    }

    internal class SUKK_point_drawer :SUKx_Symbol_drawer
    {
        public SUKK_point_drawer(GES_UrzadzeniaSiecKanalizacyjna feature, Transaction tr)
            : base(feature, tr)
        {
        }

        /// <summary>
        /// Draws the feature through SUKx_Symbol_drawer with DeSukkPunkt, so the "k" attribute goes
        /// with the symbol.
        /// </summary>
        protected override Decorator format
        {
            get { return new DeSukkPunkt(this.bn as GES_UrzadzeniaSiecKanalizacyjna); }
        }
    }

    internal class SUKK_PG_drawer : SUKx_PG_drawer
    {
        public SUKK_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder = null)
            : base(feature, tr, "SUKK", refFinder)
        {
        }

        /// <summary>
        /// A point presentation gets the symbol. Lines and surfaces get the polygon decorator.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom)
        {
            if (geom is Point)
                return new DeSukkPunkt(this.prezentacja);
            else
                return new DeSukk(this.prezentacja);
        }

        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
        {
            // Labels carry no feature data, take their position and rotation from the label, and
            // share the drawer's transaction.
            return new DeSukk_Description(new DeNullDataLabel()) { Position = this.Position(etykieta), Rotation = new RotationProvider(etykieta.katObrotu), tr = Tr };
        }
    }
}
