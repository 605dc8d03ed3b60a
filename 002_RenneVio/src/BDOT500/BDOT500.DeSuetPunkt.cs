/*
 * Builds the decorators, data source, label and drawers for features coded "SUET". DeSuetPunkt
 * formats a point block with the "SUET" point definition from PlugInApplication.pointsRepo, a
 * color decorator and a fixed "Tr" attribute, and DeData decides where attribute values come from.
 * DeDataSuet is the default source and maps the drawn entity to geometry. The two drawers hand
 * these decorators to their bases: one drawer for network features, the other for graphic
 * presentations with labels.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using BDOT500.Services;
using System.Windows.Forms;
using RenneVio.services;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.model;
using prezentacjaGraficzna = BDOT500.DataModel.PrezentacjaGraficzna;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    class DeSuetPunkt : DePunkt
    {
        /// <summary>
        /// Without a feature, the data comes from DeDataSuet, whose device kind is
        /// stacjaTransformatorowa.
        /// </summary>
        public DeSuetPunkt() : this(new DeDataSuet()) { }
        public DeSuetPunkt(GES_UrzadzeniaSiecElektroenergetyczna feature)
            : this(new DeDataFixedGESSUE(feature, "SUET"))
        {
        }

        /// <summary>
        /// Every other constructor chains here, so the point definition, color and attribute are
        /// set in one place. The definition is cast with as, so an entry that is missing or of
        /// another type reaches the base as null.
        /// </summary>
        public DeSuetPunkt(DeData data) :
            base(PlugInApplication.pointsRepo.Get("SUET") as BDOT_Punkt, data, "SUET")
        {
            Add(new DeSUExColor());
            Add (new DeAttribute ("SUET", new FixedText("Tr")));
        }

        public DeSuetPunkt(PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "SUET"))
        {
        }
    }

    class DeDataSuet : DeDataGESSUE
    {
        public DeDataSuet() : base(GES_RodzajUrzadzElektr.stacjaTransformatorowa, "SUET")
        {
        }
        override protected string kod
        {
            get
            {
                return "SUET";
            }
        }

        /// <summary>
        /// Maps the entity e by type: a BlockReference becomes a point, a closed Polyline a surface
        /// and an open one a line. Any other entity, or none, gives null. The inner braces only
        /// keep bref local.
        /// </summary>
        public override GeometryBase geometry
        {
            get
            {
                {
                    var bref = e as BlockReference;
                    if (bref != null) return geometryProvider.Point(bref);
                }
                var pline = e as Polyline;
                if (pline != null && pline.Closed) return geometryProvider.Surface(pline);
                if (pline != null) return geometryProvider.Line(pline);
                return null;
            }
        }
    }

    class DeSuet_Description : DeGESUTDescription
    {
        public DeSuet_Description() : this(new DeDataLabel_GES("SUET")) { }
        public DeSuet_Description(DeDataLabel data) :
            base(1.5, new FixedText("Tr"), data, "SUET")
        {
            Add(new DeSUExColor());
        }

        public DeSuet_Description(DeDataLabel data, Transaction tr) :
            this(data)
        {
            this.tr = tr;
        }

        public DeSuet_Description(Transaction tr):
            this(new DeNullDataLabel(),tr)
        {
        }

        public DeSuet_Description(prezentacjaGraficzna feature, Transaction tr) :
            this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUET"), tr)
        {
        }
    }

    class SUET_point_drawer : SUEx_Symbol_drawer
    {
        public SUET_point_drawer(GES_UrzadzeniaSiecElektroenergetyczna feature, Transaction tr)
            :
            base(feature, tr)
        {
            
        }

        protected override Decorators.Decorator format
        {
            get
            {
                // A new decorator is built on every read. bn is cast with as, so a feature of
                // another type is passed on as null.
                return new DeSuetPunkt(bn as GES_UrzadzeniaSiecElektroenergetyczna);
            }
        }
    }

    class SUET_PG_drawer : SUEx_PG_drawer
    {
        public SUET_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
        :
        base(feature, tr, "SUET", refFinder)
        {
        }

        override protected DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // Content is set to "T" here, while the DeSuet_Description constructor passes "Tr" to
            // its base; initializer values are assigned after the constructor runs.
            return new DeSuet_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = new FixedText("T")
            };
        }

        override protected Decorators.Decorator formatof(GeometryBase geom)
        {
            // geom is not inspected, so every geometry of a presentation is formatted as a point.
            return new DeSuetPunkt(prezentacja);
        }

    }
}
