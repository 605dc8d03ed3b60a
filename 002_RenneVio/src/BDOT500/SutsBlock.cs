/*
 * Covers SUTS features: a point decorator with the SUTS symbol, the SUTx colour and a "t"
 * attribute, a data class that turns drawing entities into geometry, and linear, symbol and
 * presentation drawers. SUTx_PG_drawer is a shared presentation base that exposes the referenced
 * device through _refFinder. SUTS_PG_drawer builds on it to add labels with fixed "t" text. The
 * point decorator attaches its data last, after the colour and attribute.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.GESUT;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSutsPunkt : DePunkt
    {
        /// <summary>
        /// Passing null makes the main constructor choose entity-based DeDataSuts data.
        /// </summary>
        public DeSutsPunkt() : this(null) { }
        public DeSutsPunkt(GES_UrzadzeniaSiecTelekomunikacyjna feature) : base(PlugInApplication.pointsRepo.Get("SUTS") as global::BDOT500.Model.BDOT_Punkt, "SUTS")
        {
            Add(new DeSUTxColor());

            Add(new DeAttribute("SUTS", new FixedText("t")));

            // The base call takes no data, so data is picked and added here: with no feature it
            // reads drawing entities using the kind szafaTelekomunikacyjnaKontener, otherwise it
            // wraps the feature under "SUTS".
            data = feature == null ? data = new DeDataSuts() : new DeDataFixedGESSUT(feature, "SUTS");
            Add(data);
        }
    }

    class DeDataSuts : DeDataGESSUTx
    {
        public DeDataSuts() : base(GES_RodzajUrzadzTelekom.szafaTelekomunikacyjnaKontener, "SUTS") { }

        // need to set in final concrete class
        protected override string kod => "SUTS";

        public override GeometryBase geometry
        {
            get
            {
                // A block reference becomes a point, a closed polyline a surface, an open polyline
                // a line, and any other entity null; the closed check has to come before the open
                // one.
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
    class SUTS_drawer : SUTx_Linear_drawer
    {
        public SUTS_drawer(GES_UrzadzeniaSiecTelekomunikacyjna feature, Transaction tr) : base(feature, tr) { }

        override protected Decorator format => new DeSuts(bn as GES_UrzadzeniaSiecTelekomunikacyjna);
    }
    abstract class SUTx_PG_drawer : Complex_PG_drawer
    {
        public SUTx_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, string kod, FeatureDataProvider refFinder)
        : base(feature, tr, kod, refFinder)
        {

        }
        /// <summary>
        /// Calls Get() on every read, so it reflects whatever the finder resolves now; a result of
        /// another type becomes null through as.
        /// </summary>
        protected virtual GES_UrzadzeniaSiecTelekomunikacyjna urzadzenie => _refFinder.Get() as GES_UrzadzeniaSiecTelekomunikacyjna;
    }

    class SUTS_PG_drawer : SUTx_PG_drawer
    {
        public SUTS_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "SUTS", refFinder)
        { }

        /// <summary>
        /// Each etykieta yields a "t" label that takes its position, justification and rotation
        /// from that etykieta.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => new DeSuts_Description(Tr)
        {
            Position = Position(etykieta),
            Justification = new JustificationProvider(etykieta.justyfikacja),
            Rotation = new RotationProvider(etykieta.katObrotu),

            Content = new FixedText("t")
        };
    }
    class SUTS_point_drawer : SUTx_Symbol_drawer
    {
        public SUTS_point_drawer(GES_UrzadzeniaSiecTelekomunikacyjna feature, Transaction tr) : base(feature, tr) { }

        override protected Decorator format => new DeSutsPunkt(bn as GES_UrzadzeniaSiecTelekomunikacyjna);
    }
}
