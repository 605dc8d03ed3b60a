/*
 * Defines how SUGU gas-network devices are drawn in the CAD drawing and read back from it. The
 * data class turns a selected entity into model geometry: a block reference becomes a point, a
 * closed polyline a surface and an open polyline a line. The drawers choose the decorator by
 * geometry type, using the point symbol for points and DeSugu for lines and surfaces. The
 * presentation drawer also turns each label into a description whose fixed text is "g".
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
    using ZwSoft.ZwCAD.Geometry;
    using ZwSoft.ZwCAD.Runtime;
    using Curve = global::BDOT500.DataModel.Geometry.Curve;

    internal class DeSugu_Description : DeSug_Description
    {
        public DeSugu_Description()
            : base(new FixedText("g"), "SUGU")
        {
        }

        /// <summary>
        /// Wraps the presentation in fixed label data coded SUGU and passes that data and the
        /// transaction to the overload below.
        /// </summary>
        public DeSugu_Description(PrezentacjaGraficzna feature, Transaction tr)
            : this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUGU"), tr)
        {
            this.tr = tr;
        }

        public DeSugu_Description(DeDataLabel data, Transaction tr)
            : base(new FixedText("g"), "SUGU", data)
        {
            this.tr = tr;
        }
    }

    internal class DeSuguPunkt : DePunkt
    {
        public DeSuguPunkt()
            : this(new DeDataSugu())
        {
        }

        /// <summary>
        /// The symbol definition is looked up by the code SUGU in the shared points repository, and
        /// the `as` cast gives null if the stored item is not a BDOT_Punkt. The colour and a fixed
        /// "g" attribute are appended to the decorators that the base sets up.
        /// </summary>
        public DeSuguPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("SUGU") as global::BDOT500.Model.BDOT_Punkt, data, "SUGU")
        {
            this.Add(new DeSUGxColor());
            this.Add(new DeAttribute("SUGU", new FixedText("g")));
        }

        public DeSuguPunkt(GES_UrzadzeniaSiecGazowa feature)
            : this(new DeDataFixedGESSUG(feature, "SUGU"))
        {
        }

        public DeSuguPunkt(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUGU"))
        {
        }
    }

    internal class DeDataSugu : DeDataGESSUGx
    {
        public DeDataSugu()
            : base(GES_RodzajUrzadzGaz.urzadzenieTechniczne, "SUGU")
        {
        }

        protected override string kod
        {
            get { return "SUGU"; }
        }

        /// <summary>
        /// Block references are tested first, so only polylines reach the closed or open test. Any
        /// other entity, or a null one, yields null geometry, which callers have to handle.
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

    internal class SUGU_drawer : SUG_drawer
    {
        public SUGU_drawer(GES_UrzadzeniaSiecGazowa feature, Transaction tr)
            : base(feature, tr)
        {
        }

        protected override Decorator format
        {
            // A point is drawn as the symbol, which Definition reads the block from.
            get { return this.urzadzenie.geometria is Point ? (Decorator)new DeSuguPunkt(this.urzadzenie) : new DeSugu(this.urzadzenie); }
        }

        /// <summary>
        /// Sends each supported geometry kind to its typed Draw overload. Any other kind, including
        /// null, matches no type pattern and returns InvalidInput without drawing anything.
        /// </summary>
        public override ErrorStatus Draw(GeometryBase geometry)
        {
            switch (geometry)
            {
                case Curve _:
                    return this.Draw(geometry as Curve);

                case Polygon _:
                    return this.Draw(geometry as Polygon);

                case Point _:
                    return this.Draw(geometry as Point);

                default:
                    return ErrorStatus.InvalidInput;
            }
        }
    }

    internal class SUGU_PG_drawer :SUGx_Label_drawer
    {
        public SUGU_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder = null)
            : base(feature, tr, "SUGU", refFinder)
        {
        }

        /// <summary>
        /// Matches the choice in SUGU_drawer.format: a point gets the symbol decorator and any
        /// other shape gets DeSugu.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom)
        {
            if (geom is Point)
                return new DeSuguPunkt(this.prezentacja);
            else
                return new DeSugu(this.prezentacja);
        }

        /// <summary>
        /// Each label gets a null data label, so the description holds no feature data and its text
        /// is the fixed "g". Its position and rotation come from the label's own placement and
        /// katObrotu, and it uses the drawer's transaction.
        /// </summary>
        protected override DeEtykieta createSubDrawer(global::BDOT500.DataModel.Etykieta etykieta)
        {
            return new DeSugu_Description(new DeNullDataLabel(), this.Tr) { Position = this.Position(etykieta), Rotation = new RotationProvider(etykieta.katObrotu), tr = Tr };
        }
    }
}
