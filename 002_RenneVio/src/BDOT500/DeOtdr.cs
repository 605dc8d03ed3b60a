/*
 * Draws OTDR structures as BDOT500 polygons with lineweight 0.50 and adds descriptive text labels.
 * The drawer for building features takes a linetype path from its caller. The presentation drawer
 * reads the path from application data, uses the polygon decorator for every geometry, and builds
 * a middle-centre label for each label entry.
 */
using BDOT500.DataModel;
using BDOT500.Services;
using RenneVio;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    internal class DeOtdr : DeBDOT500Poligon
    {
        public DeOtdr(string linpath) : this(linpath, new DeDataOTRdzB(OT_RodzajBudowli.ruinaZabytkowa, "OTDR"))
        {
        }

        public DeOtdr(string linpath, OT_Budowle feature) : this(linpath, new DeDataFixedOTDx(feature, "OTDR"))
        {
        }

        public DeOtdr(string linpath, PrezentacjaGraficzna feature) : this(linpath, new RenneVio.services.DeDataFixed_PG(feature, "OTDR"))
        {
        }

        public DeOtdr(string linpath, DeData data) : base(LineWeight.LineWeight050, "OTDR", data)
        {
        }
    }

    internal class DeOtdr_Description : DeBDOT500Description
    {
        /// <summary>
        /// The base constructor receives the fixed text "zab"; the other constructors differ only
        /// in the data source.
        /// </summary>
        public DeOtdr_Description(DeDataLabel data) : base(1.5, new FixedText("zab"), data, "OTDR")
        {
        }

        public DeOtdr_Description() : this(new DeDataLabel_OT("OTDR"))
        {
        }

        /// <summary>
        /// The presentation variant also sets middle-centre attachment and keeps the caller's
        /// transaction.
        /// </summary>
        public DeOtdr_Description(PrezentacjaGraficzna feature, Transaction tr) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDR"))
        {
            Add(new DeTextAttachement(ZwSoft.ZwCAD.DatabaseServices.AttachmentPoint.MiddleCenter));
            base.tr = tr;
        }
    }

    internal class OTDR_drawer : OTDx_Linear_drawer
    {
        private string linpath;

        public OTDR_drawer(string linpath, OT_Budowle feature, Transaction tr) : base(feature, tr)
        {
            this.linpath = linpath;
        }

        protected override Decorator format => new DeOtdr(linpath, bn as OT_Budowle);
    }

    internal class OTDR_PG_drawer : OTDx_PG_drawer
    {
        public OTDR_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null)
            : base(feature, tr, "OTDR", refFinder)
        {
        }

        private TextProvider content => new FixedText("sm");

        /// <summary>
        /// Position, justification and rotation come from the label entry, and Content is set to
        /// the "sm" text after construction.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return new DeOtdr_Description(prezentacja, Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content
            };
        }

        protected override Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            // The geometry type is not checked, so every OTDR presentation is drawn as a polygon.
            return new DeOtdr(PlugInApplication.Appdata.LinetypesPath, prezentacja);
        }
    }
}
