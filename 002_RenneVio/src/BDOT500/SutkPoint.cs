/*
 * Defines how SUTK points are styled, read back from drawing entities and drawn. DeSutkPunkt takes
 * the SUTK symbol from the plug-in's points repository and adds an orange colour and a fixed "ts"
 * attribute. Its feature and presentation constructors only wrap their source in a data object.
 * DeDataSutk turns an entity into geometry, and the two drawers pick DeSutkPunkt and the orange
 * "ts" label as their formats.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel;

namespace RenneVio.BDOT500
{
    class DeSutkPunkt : DePunkt
    {
        public DeSutkPunkt() : this(new DeDataSutk()) { }
        /// <summary>
        /// Every other constructor chains here, so the colour and attribute are added once,
        /// whatever the data source; the symbol cast uses as, so a non-BDOT_Punkt entry under
        /// "SUTK" gives null.
        /// </summary>
        public DeSutkPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("SUTK") as global::BDOT500.Model.BDOT_Punkt, data, "SUTK")
        {
            Add(new DeColor(255, 145, 0));
            Add(new DeAttribute("SUTK", new FixedText("ts")));
        }

        /// <summary>
        /// Wraps the feature in fixed data under code "SUTK" before chaining, so it gets the same
        /// styling as the data constructor.
        /// </summary>
        public DeSutkPunkt(GES_UrzadzeniaSiecTelekomunikacyjna feature) : this(new DeDataFixedGESSUT(feature, "SUTK"))
        {
        }

        public DeSutkPunkt(PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUTK"))
        {
        }
    }

    class DeDataSutk : DeDataGESSUTx
    {
        public DeDataSutk() : base(GES_RodzajUrzadzTelekom.slupekTelekomunikacyjny, "SUTK") { }

        // need to set in final concrete class
        protected override string kod => "SUTK";

        public override GeometryBase geometry
        {
            get
            {
                // The order matters: a block reference becomes a point, a closed polyline a
                // surface, any other polyline a line, and anything else null; testing plain
                // Polyline first would turn closed outlines into lines.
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

    class SUTK_point_drawer : SUTx_Symbol_drawer
    {
        public SUTK_point_drawer(GES_UrzadzeniaSiecTelekomunikacyjna feature, Transaction tr) : base(feature, tr) { }
        /// <summary>
        /// Built again on each read; if bn is not the device type, the as cast passes null to the
        /// feature constructor.
        /// </summary>
        override protected Decorator format => new DeSutkPunkt(bn as GES_UrzadzeniaSiecTelekomunikacyjna);
    }

    class DeSutk_Description : DeGESUTDescription
    {
        public DeSutk_Description() : this(new DeDataLabel_GES("SUTK"))
        {
        }
        public DeSutk_Description(DeDataLabel data) : base(1.5, new FixedText("ts"), data, "SUTK")
        {
            Add(new DeColor(255, 145, 0)); // orange color for text
        }
    }

    class SUTK_PG_drawer : SUKx_PG_drawer
    {
        public SUTK_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "SUTK", refFinder)
        {}

        /// <summary>
        /// geom is ignored, so every presentation geometry is styled as the SUTK point.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom) => new DeSutkPunkt(prezentacja);

        /// <summary>
        /// Labels use height 1.5 with "ts" text in orange, and the transaction is passed through tr.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => new DeSutk_Description(new DeNullDataLabel())
        {
            Position = Position(etykieta),
            Justification = new JustificationProvider(etykieta.justyfikacja),

            Rotation = new RotationProvider(etykieta.katObrotu),

            tr = Tr
        };
    }
}
