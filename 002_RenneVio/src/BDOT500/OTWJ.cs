/*
 * Defines OTWJ water drawing. It provides a polygon decorator at 0.35 mm, a description decorator
 * that writes the fixed text "jaz" at size 1.5, and linear and presentation drawers. The
 * presentation drawer builds the polygon from the presentation, and for each label it builds a
 * description positioned, justified and rotated from that label. Description constructors that
 * take a transaction first chain to a data constructor and then store the transaction.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Polygon decorator for OTWJ at 0.35 mm; the default data kind is jaz.
    /// </summary>
    class DeOtwj : DeBDOT500Poligon
    {
        public DeOtwj() : this(new DeDataOTWx(OT_RodzajWody.jaz, "OTWJ"))
        {
        }

        public DeOtwj(DeData data) : base(LineWeight.LineWeight035, "OTWJ", data)
        {
        }

        public DeOtwj(OT_Wody feature) : this(new DeDataFixedOTWx(feature, "OTWJ"))
        {
        }

        public DeOtwj(PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "OTWJ"))
        {
        }
    }

    class DeOtwj_Description : DeBDOT500Description
    {
        public DeOtwj_Description() : this(new DeDataLabel_OT("OTWJ"))
        {
        }
        /// <summary>
        /// Every description constructor chains here, so the text is "jaz" unless a caller replaces
        /// Content afterwards.
        /// </summary>
        public DeOtwj_Description(DeDataLabel data) : base(1.5, new FixedText("jaz"), data, "OTWJ")
        {
        }

        /// <summary>
        /// Presentation data is wrapped in DeDataFixed_OT_PrezentacjaGraficzna before the chain
        /// continues.
        /// </summary>
        public DeOtwj_Description(PrezentacjaGraficzna feature, Transaction tr): this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTWJ"), tr)
        {
        }

        public DeOtwj_Description(DeDataLabel data, Transaction tr) : this(data)
        {
            this.tr = tr;
        }

        /// <summary>
        /// Uses an empty data label. The presentation drawer then sets position, rotation and
        /// content on the result.
        /// </summary>
        public DeOtwj_Description(Transaction tr) : this(new DeNullDataLabel(), tr)
        {
        }
    }

    class OTWJ_drawer : OTWx_Linear_drawer
    {
        public OTWJ_drawer(OT_Wody feature, Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// bn is cast with as, so a feature of another type reaches DeOtwj as null.
        /// </summary>
        protected override Decorator format => new DeOtwj(bn as OT_Wody);
    }

    class OTWJ_PG_drawer : OTWx_PG_drawer
    {
        public OTWJ_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "OTWJ", refFinder)
        {
        }

        /// <summary>
        /// Built anew on each read. It repeats the text already given to the description base.
        /// </summary>
        protected TextProvider content => new FixedText("jaz");

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // The initializer runs after all the chained constructors, so these values override
            // any that the constructors set.
            return new DeOtwj_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content,
            };
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtwj(prezentacja);
        }
    }
}
