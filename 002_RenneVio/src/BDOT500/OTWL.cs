/*
 * Defines OTWL water drawing. It provides a polygon decorator at 0.35 mm, a description decorator
 * that writes the fixed text "śl" at size 1.5, and linear and presentation drawers. The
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
    /// Polygon decorator for OTWL at 0.35 mm; the default data kind is sluza.
    /// </summary>
    class DeOtwl : DeBDOT500Poligon
    {
        public DeOtwl() : this(new DeDataOTWx(OT_RodzajWody.sluza, "OTWL"))
        {
        }

        public DeOtwl(DeData data) : base(LineWeight.LineWeight035, "OTWL", data)
        {
        }

        public DeOtwl(OT_Wody feature) : this(new DeDataFixedOTWx(feature, "OTWL"))
        {
        }

        public DeOtwl(PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "OTWL"))
        {
        }
    }

    class DeOtwl_Description : DeBDOT500Description
    {
        public DeOtwl_Description() : this(new DeDataLabel_OT("OTWL"))
        {
        }
        /// <summary>
        /// Every description constructor chains here, so the text is "śl" unless a caller replaces
        /// Content afterwards.
        /// </summary>
        public DeOtwl_Description(DeDataLabel data) : base(1.5, new FixedText("śl"), data, "OTWL")
        {
        }

        /// <summary>
        /// Presentation data is wrapped in DeDataFixed_OT_PrezentacjaGraficzna before the chain
        /// continues.
        /// </summary>
        public DeOtwl_Description(PrezentacjaGraficzna feature, Transaction tr) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTWL"), tr)
        {
        }

        /// <summary>
        /// Uses an empty data label. The presentation drawer then sets position, rotation and
        /// content on the result.
        /// </summary>
        public DeOtwl_Description(Transaction tr) : this(new DeNullDataLabel(), tr)
        {
        }

        public DeOtwl_Description(DeDataLabel data, Transaction tr) : this(data)
        {
            this.tr = tr;
        }
    }

    class OTWL_drawer : OTWx_Linear_drawer
    {
        public OTWL_drawer(OT_Wody feature, Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// bn is cast with as, so a feature of another type reaches DeOtwl as null.
        /// </summary>
        protected override Decorator format => new DeOtwl(bn as OT_Wody);
    }

    class OTWL_PG_drawer : OTWx_PG_drawer
    {
        public OTWL_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "OTWL", refFinder)
        {
        }

        /// <summary>
        /// Built anew on each read. It repeats the text already given to the description base.
        /// </summary>
        protected TextProvider content => new FixedText("śl");

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // The initializer runs after all the chained constructors, so these values override
            // any that the constructors set.
            return new DeOtwl_Description(Tr)
            { 
                Position = Position(etykieta), 
                Justification = new JustificationProvider(etykieta.justyfikacja), 
                Rotation = new RotationProvider(etykieta.katObrotu), 
                Content = content
            };
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtwl(prezentacja);
        }
    }
}
