/*
 * Defines how SUGW gas-network devices of kind zasuwaZawor are drawn as point symbols. The data
 * class maps a block reference to a point, a closed polyline to a surface and an open polyline to
 * a line. The feature drawer and the presentation drawer both always use the DeSugwPunkt symbol.
 * Labels become descriptions whose fixed text is "g" and that carry the gas colour.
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

    internal class DeSugwPunkt :DePunkt
    {
        public DeSugwPunkt()
            : this(new DeDataSugw())
        {
        }

        /// <summary>
        /// Looks up the symbol definition by the code SUGW, then appends the gas colour and a fixed
        /// "g" attribute.
        /// </summary>
        public DeSugwPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("SUGW") as global::BDOT500.Model.BDOT_Punkt, data, "SUGW")
        {
            this.Add(new DeSUGxColor());
            this.Add(new DeAttribute("SUGW", new FixedText("g")));
        }

        public DeSugwPunkt(GES_UrzadzeniaSiecGazowa feature)
            : this(new DeDataFixedGESSUG(feature, "SUGW"))
        {
        }

        public DeSugwPunkt(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUGW"))
        {
        }
    }

    internal class DeSugw_Description : DeGESUTDescription
    {
        public DeSugw_Description()
            : this(new DeDataLabel_GES("SUGW"))
        {
            this.Add(new DeSUGxColor());
        }

        /// <summary>
        /// Passes 1.5, the fixed "g" content and the code to DeGESUTDescription, then appends the
        /// colour decorator.
        /// </summary>
        public DeSugw_Description(DeDataLabel data)
            : base(1.5, new FixedText("g"), data, "SUGW")
        {
            this.Add(new DeSUGxColor());
        }
    }

    internal class DeDataSugw : DeDataGESSUGx
    {
        public DeDataSugw()
            : base(GES_RodzajUrzadzGaz.zasuwaZawor, "SUGW")
        {
        }

        protected override string kod
        {
            get { return "SUGW"; }
        }

        /// <summary>
        /// A block reference is checked before any polyline. A closed polyline becomes a surface
        /// and an open one a line, and any other entity gives null.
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


    internal class SUGW_drawer : SUG_drawer
    {
        public SUGW_drawer(GES_UrzadzeniaSiecGazowa feature, Transaction tr)
            : base(feature, tr)
        {
        }

        /// <summary>
        /// Every feature gets the point symbol whatever its geometry. Draw is not overridden here,
        /// so SUG_drawer handles the dispatch by geometry.
        /// </summary>
        protected override Decorator format
        {
            get { return new DeSugwPunkt(this.urzadzenie); }
        }
    }

    internal class SUGW_PG_drawer : SUGx_Label_drawer
    {
        public SUGW_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder = null)
            : base(feature, tr, "SUGW", refFinder)
        {
        }

        /// <summary>
        /// The geometry is ignored, so every presentation is drawn as the SUGW symbol.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeSugwPunkt(this.prezentacja);
        }

        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
        {
            return new DeSugw_Description(new DeNullDataLabel()) { Position = this.Position(etykieta), Rotation = new RotationProvider(etykieta.katObrotu), tr = Tr };
        }
    }
}
