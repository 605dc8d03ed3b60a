/*
 * Defines OTWO water drawing. It provides a polygon decorator at 0.18 mm, a description decorator
 * that writes the fixed text "molo" at size 1.5, and linear and presentation drawers. The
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
    /// Polygon decorator for OTWO at 0.18 mm; the default data kind is pomostMolo.
    /// </summary>
    class DeOtwo : DeBDOT500Poligon
    {
        public DeOtwo() : this(new DeDataOTWx(OT_RodzajWody.pomostMolo, "OTWO"))
        {
        }

        public DeOtwo(DeData data) : base(LineWeight.LineWeight018, "OTWO", data)
        {
        }

        public DeOtwo(OT_Wody feature) : this(new DeDataFixedOTWx(feature, "OTWO"))
        {
        }

        public DeOtwo(PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "OTWO"))
        {
        }
    }

    class DeOtwo_Description : DeBDOT500Description
    {
        public DeOtwo_Description() : this(new DeDataLabel_OT("OTWO"))
        {
        }

        /// <summary>
        /// Presentation data is wrapped in DeDataFixed_OT_PrezentacjaGraficzna before the chain
        /// continues.
        /// </summary>
        public DeOtwo_Description(PrezentacjaGraficzna feature, Transaction tr) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTWO"), tr)
        {
        }
        public DeOtwo_Description(DeDataLabel data, Transaction tr) : this(data)
        {
            this.tr = tr;
        }

        /// <summary>
        /// Every description constructor chains here, so the text is "molo" unless a caller
        /// replaces Content afterwards.
        /// </summary>
        public DeOtwo_Description(DeDataLabel data) : base(1.5, new FixedText("molo"), data, "OTWO")
        {
        }

        /// <summary>
        /// Uses an empty data label. The presentation drawer then sets position, rotation and
        /// content on the result.
        /// </summary>
        public DeOtwo_Description(Transaction tr) : this(new DeNullDataLabel(), tr)
        {
        }
    }

    class OTWO_drawer : OTWx_Linear_drawer
    {
        public OTWO_drawer(OT_Wody feature, Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// bn is cast with as, so a feature of another type reaches DeOtwo as null.
        /// </summary>
        protected override Decorator format => new DeOtwo(bn as OT_Wody);
    }

    class OTWO_PG_drawer : OTWx_PG_drawer
    {
        public OTWO_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "OTWO", refFinder)
        {
        }

        /// <summary>
        /// Built anew on each read. It repeats the text already given to the description base.
        /// </summary>
        protected TextProvider content => new FixedText("molo");
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // The initializer runs after all the chained constructors, so these values override
            // any that the constructors set.
            return new DeOtwo_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content
            };
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtwo(prezentacja);
        }
    }
}
