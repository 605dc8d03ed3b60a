/*
 * Builds the decorator and drawers for OT_Rzedna features and their presentations, all tagged with
 * code OT_PG_Rzedna. OT_Rzedna_drawer decorates the feature's point geometry through a DeOtRzedna.
 * OT_PG_Rzedna_drawer decorates the presentation the same way and builds a label whose text comes
 * from the presentation name or, failing that, from the referenced feature's value. Its geometry
 * drawer is an OT_Rzedna_drawer built with a null feature.
 */
using System;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.services;
using BDOT500.DataModel;

namespace RenneVio.BDOT500.BDOT500
{
    /// <summary>
    /// Topographic height point on layer RenneVio_OT_Rzedna that saves its data after decoration.
    /// </summary>
    class DeOtRzedna : DeRzedna
    {
        public DeOtRzedna(RenneVio.services.DeData data) : base(data)
        {
            Add(new DeLayer("RenneVio_OT_Rzedna"));
            // Both feature constructors chain into this one, so whichever way the decorator is
            // built, the same handler is attached.
            DecorationComplete += data.Save;
        }
        public DeOtRzedna(global::BDOT500.DataModel.OT_Rzedna rz) : this(new DeDataFixedOTRzedna(rz, "OT_PG_Rzedna"))
        { }
        public DeOtRzedna(global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_OT_PrezentacjaGraficzna(pg, "OT_PG_Rzedna")) { }
    }

    class OT_Rzedna_drawer : Rzedna_drawer
    {
        public OT_Rzedna_drawer(global::BDOT500.DataModel.FeatureBase feature, Transaction tr) : base(feature, tr)
        {
        }
        /// <summary>
        /// Result of casting bn; null for any other feature type.
        /// </summary>
        protected OT_Rzedna rzedna { get { return this.bn as OT_Rzedna; } }
        protected override Decorator format
        {
            get
            {
                return new DeOtRzedna(rzedna);
            }
        }
        protected override global::BDOT500.DataModel.Geometry.Point position { get { return rzedna.geometria as global::BDOT500.DataModel.Geometry.Point; } }
    }

    class DeOtRzedna_Description : DeRzedna_Description
    {
        private DeOtRzedna_Description(string txt, DeDataLabel data) : base(txt, data, "Ot_Rzedna") { }
        public DeOtRzedna_Description(string txt) : this(txt, new DeNullDataLabel()) { }
    }


    class OT_PG_Rzedna_drawer : PG_Rzedna_drawer
    {
        public OT_PG_Rzedna_drawer(PrezentacjaGraficzna pg, Transaction tr, global::BDOT500.Services.FeaturesProviders.ReferencedFinderById featureFinder) : base(pg, tr, "OT_PG_Rzedna", featureFinder) { }
        protected override RenneVio.Decorators.Decorator format { get { return new DeOtRzedna(prezentacja); } }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            var content = this.content;
            var d = new DeOtRzedna_Description(content);
            if (etykieta.odnosnik != null)
                d.Odnosnik = etykieta.odnosnik as global::BDOT500.DataModel.Geometry.Point;
            d.Position = Position(etykieta);
            d.Rotation = new RotationProvider(etykieta.katObrotu);
            d.tr = Tr;
            return d;
        }

        private OT_Rzedna rzedna
        {
            get
            {
                (_refFinder as global::BDOT500.Services.FeaturesProviders.ReferencedFinderById).Referenced = this.prezentacja.Referenced;
                return _refFinder.Get() as OT_Rzedna;
            }
        }

        private string content
        {
            get
            {
                // Text priority: a non-empty name wins. Otherwise the value is used only if its
                // magnitude exceeds 0.0001, so 0.00005 gives "" while 12.5 goes through
                // DoubleToString.
                if (!string.IsNullOrEmpty(prezentacja.name)) return prezentacja.name;
                if (Math.Abs(rzedna.rzedna) > 0.0001)
                    return global::BDOT500.Services.ToStringConverters.DoubleToString(rzedna.rzedna);
                return "";
            }
        }

        protected override Rzedna_drawer createGeometryDrawer()
        {
            return new OT_Rzedna_drawer(null, Tr);
        }
    }
}
