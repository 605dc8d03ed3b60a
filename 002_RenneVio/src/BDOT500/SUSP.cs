/*
 * Builds the decorators that draw GES_PrzewodSpecjalny features under code SUSP, all coloured by
 * DeSUSxColor. DeSusp draws a single line. DeSuspDouble draws a double line whose width comes from
 * srednica. DeSusp_Description draws the label "s" plus srednica. The DeSusp and
 * DeSusp_Description constructors all chain down to one that takes the data or text and adds the
 * colour. SUSP_PG_drawer draws presentations and their labels, fetching the referenced feature
 * through _refFinder on each access.
 */
using RenneVio.Decorators;
using BDOT500.DataModel.GESUT;

using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.DataModel;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.services;
using RenneVio.services.Drawers;

namespace RenneVio.BDOT500
{
    class DeSusp : DeGESUTPoligon
    {
        /// <summary>
        /// For unsaved input: typ and srednica may both be null and are passed on to DeDataGESSUSP.
        /// </summary>
        public DeSusp(GES_TypSUSP? typ, int? srednica) : this(new DeDataGESSUSP(typ, srednica))
        {
        }

        public DeSusp(global::BDOT500.DataModel.GESUT.GES_PrzewodSpecjalny feature) : this(new DeDataFixedGESSUSP(feature, "SUSP"))
        {
        }
        public DeSusp(global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUSP"))
        {
        }

        public DeSusp(DeData data) : base(LineWeight.LineWeight018, "SUSP", data)
        {
            this.Add(new DeSUSxColor());
        }
    }

    class DeSuspDouble : DeGESUTDoubleLine
    {
        public DeSuspDouble(double scaledDiameter, GES_TypSUSP? typ, int? srednica)
            : base(LineWeight.LineWeight018, scaledDiameter, "SUSP", new DeDataGESSUSP(typ, srednica))
        {
            // Each constructor calls initDecorators itself, which adds the base set first and then
            // the colour.
            initDecorators();
        }

        /// <summary>
        /// For a stored pipe: its diameter in cm, as millimetres times the map scale (as the
        /// command computes it), with the feature kept as fixed data.
        /// </summary>
        public DeSuspDouble(GES_PrzewodSpecjalny feature)
            : base(LineWeight.LineWeight018, (feature.srednica ?? 0) * 10 * global::BDOT500.ProjektMapy.RenneVio_project.Settings.ScaleDigit, "SUSP", new DeDataFixedGESSUSP(feature, "SUSP"))
        {
            // The width passed to the base above is srednica × 10 × ScaleDigit. For example,
            // srednica 20 with ScaleDigit 0.5 gives 100, and a null srednica gives 0.
            initDecorators();
        }

        protected override void initDecorators()
        {
            base.initDecorators();
            Add(new DeSUSxColor());
        }
    }

    class DeSusp_Description : DeLineDescription
    {
        public DeSusp_Description(int DiameterInCM) : this(DiameterInCM, new DeDataLabel_GES("SUSP"))
        {
        }

        public DeSusp_Description(int DiameterInCM, PrezentacjaGraficzna feature, Transaction tr) : this(DiameterInCM, new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUSP"), tr)
        {
        }
        public DeSusp_Description(int DiameterInCM, Transaction tr) : this(DiameterInCM, new DeNullDataLabel(), tr)
        {
        }
        public DeSusp_Description(int DiameterInCM, DeDataLabel data, Transaction tr) : this(DiameterInCM, data)
        {
            // tr is assigned only after the chained constructors have set up the text, the data
            // and the colour.
            this.tr = tr;
        }
        /// <summary>
        /// The label text is "s" followed by the number. For example, 32 gives "s32".
        /// </summary>
        public DeSusp_Description(int DiameterInCM, DeDataLabel data) : this(new FixedText("s" + DiameterInCM.ToString()), data)
        {
        }

        public DeSusp_Description(TextProvider txt, DeDataLabel data) : base(1.5, txt, data, "SUSP")
        {
            Add(new DeSUSxColor());
        }
    }

    class SUSP_drawer : SUSP_Linear_drawer
    {
        public SUSP_drawer(GES_PrzewodSpecjalny feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeSusp(bn as GES_PrzewodSpecjalny);
    }

    class SUSP_DoubleLine_drawer : SUSP_Linear_drawer
    {
        public SUSP_DoubleLine_drawer(GES_PrzewodSpecjalny feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeSuspDouble(bn as GES_PrzewodSpecjalny);
    }

    class SUSP_PG_drawer : Complex_PG_drawer
    {
        public SUSP_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "SUSP", refFinder)
        {
        }

        /// <summary>
        /// Evaluated again on each read. It is null when the reference resolves to anything other
        /// than a GES_PrzewodSpecjalny.
        /// </summary>
        virtual protected GES_PrzewodSpecjalny przewod => _refFinder.Get() as GES_PrzewodSpecjalny;

        private TextProvider content
        {
            get
            {
                // A missing feature and a feature with no srednica both give "", so the label
                // reads just "s". srednica 40 gives "s40".
                string txt = przewod?.srednica.ToString() ?? "";
                return new FixedText("s" + txt);
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // A missing srednica is passed as 0. The initializer then sets position,
            // justification, rotation and content from the etykieta and content.
            return new DeSusp_Description(przewod?.srednica ?? 0, Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content
            };
        }

        /// <summary>
        /// Every presentation uses the single-line DeSusp, whatever its geometry.
        /// </summary>
        protected override Decorator format => new DeSusp(prezentacja);
    }
}
