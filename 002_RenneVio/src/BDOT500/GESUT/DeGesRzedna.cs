/*
 * Follows the same pattern as the OT point set, but for GES_Rzedna: the decorator wraps either the
 * feature or a presentation as fixed data with code GES_PG_Rzedna. GES_Rzedna_drawer decorates the
 * feature's point geometry with it. GES_PG_Rzedna_drawer decorates presentations and labels them
 * with the presentation name alone, using a GES_Rzedna_drawer with a null feature as its geometry
 * drawer.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.services;
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
namespace RenneVio.BDOT500.GESUT
{
    /// <summary>
    /// Height point for the gas network, always placed on layer RenneVio_GES_Rzedna.
    /// </summary>
    class DeGesRzedna : DeRzedna
    {
        /// <summary>
        /// Unlike DeOtRzedna, no DecorationComplete handler is attached, so completion does not
        /// trigger a save here.
        /// </summary>
        public DeGesRzedna(RenneVio.services.DeData data) : base(data)
        {
            Add(new DeLayer("RenneVio_GES_Rzedna"));
        }
        public DeGesRzedna(global::BDOT500.DataModel.GESUT.GES_Rzedna rz) : this(new DeDataFixedGESRzedna(rz, "GES_PG_Rzedna"))
        { }
        public DeGesRzedna(global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "GES_PG_Rzedna")) { }
    }

    class GES_Rzedna_drawer : Rzedna_drawer
    {
        public GES_Rzedna_drawer(global::BDOT500.DataModel.FeatureBase feature, Transaction tr) : base(feature, tr)
        {
        }
        protected GES_Rzedna rzedna { get { return this.bn as GES_Rzedna; } }
        protected override Decorator format
        {
            get
            {
                return new DeGesRzedna(rzedna);
            }
        }
        protected override global::BDOT500.DataModel.Geometry.Point position { get { return rzedna.geometria as global::BDOT500.DataModel.Geometry.Point; } }
    }

    class DeGesRzedna_Description : DeRzedna_Description
    {
        private DeGesRzedna_Description(string txt, DeDataLabel data) : base(txt, data, "Ges_Rzedna") { }
        public DeGesRzedna_Description(string txt) : this(txt, new DeNullDataLabel()) { }
    }

    class GES_PG_Rzedna_drawer : PG_Rzedna_drawer
    {
        public GES_PG_Rzedna_drawer(PrezentacjaGraficzna pg, Transaction tr, global::BDOT500.Services.FeaturesProviders.ReferencedFinderById featureFinder) : base(pg, tr, "GES_PG_Rzedna", featureFinder) { }
        protected override RenneVio.Decorators.Decorator format { get { return new DeGesRzedna(prezentacja); } }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // The name is used as is, with no fallback to the feature's value as in the OT drawer.
            var content = prezentacja.name;
            var d = new DeGesRzedna_Description(content);
            // Odnosnik is assigned only when present; a value that is not a Point becomes null
            // through the cast.
            if (etykieta.odnosnik != null)
                d.Odnosnik = etykieta.odnosnik as global::BDOT500.DataModel.Geometry.Point;
            d.Position = Position(etykieta);
            d.Rotation = new RotationProvider(etykieta.katObrotu);
            d.tr = Tr;
            return d;
        }

        protected override Rzedna_drawer createGeometryDrawer()
        {
            return new GES_Rzedna_drawer(null, Tr);
        }
    }
}
