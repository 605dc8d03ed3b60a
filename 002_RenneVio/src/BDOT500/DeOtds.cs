/*
 * Draws OTDS structures as BDOT500 polygons with lineweight 0.25 and adds labels that carry the
 * fixed text "sk". The building-feature drawer and the presentation drawer both use the same
 * polygon decorator. The presentation drawer also builds a middle-centre description for each
 * label entry.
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
    internal class DeOtds : DeBDOT500Poligon
    {
        /// <summary>
        /// Without a feature, the data is built from the structure kind
        /// OT_RodzajBudowli.wiezaSzybuKopalnianego.
        /// </summary>
        public DeOtds() : this(new DeDataOTRdzB(OT_RodzajBudowli.wiezaSzybuKopalnianego, "OTDS"))
        {
        }

        public DeOtds(DeData data) : base(LineWeight.LineWeight025, "OTDS", data)
        {
        }

        public DeOtds(OT_Budowle feature) : this(new DeDataFixedOTDx(feature, "OTDS"))
        {
        }

        public DeOtds(PrezentacjaGraficzna feature) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDS"))
        {
        }
    }

    internal class DeOtds_Description : DeBDOT500Description
    {
        public DeOtds_Description(DeDataLabel data)
            : base(1.5, new FixedText("sk"), data, "OTDS")
        {
        }

        public DeOtds_Description() : this(new DeDataLabel_OT("OTDS"))
        {
        }

        /// <summary>
        /// Labels made for presentation drawing carry a DeNullDataLabel instead of feature data,
        /// use middle-centre attachment and keep the caller's transaction.
        /// </summary>
        public DeOtds_Description(Transaction tr) : this(new DeNullDataLabel())
        {
            Add(new DeTextAttachement(ZwSoft.ZwCAD.DatabaseServices.AttachmentPoint.MiddleCenter));
            base.tr = tr;
        }
    }

    internal class OTDS_drawer : OTDx_Linear_drawer
    {
        public OTDS_drawer(OT_Budowle feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeOtds(bn as OT_Budowle);
    }

    internal class OTDS_PG_drawer : OTDx_PG_drawer
    {
        public OTDS_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null)
            : base(feature, tr, "OTDS", refFinder)
        {
        }

        private TextProvider content => new FixedText("sk");

        /// <summary>
        /// Position, justification and rotation come from the label entry, and Content repeats the
        /// "sk" text.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return new DeOtds_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content
            };
        }

        /// <summary>
        /// Every geometry type is drawn with the polygon decorator.
        /// </summary>
        protected override Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            return new DeOtds(prezentacja);
        }
    }
}
