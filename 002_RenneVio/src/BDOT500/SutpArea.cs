/*
 * Styles and draws SUTP features as polylines with line weight LineWeight018, the shared SUTx
 * colour and "tA" labels. DeSutp and DeSutpOverhead wrap a data source into a DeGESUTPoligon:
 * either a type-and-bundle pair or a feature. The overhead variant also passes a linetype path
 * when it is built from a type. SUTP_drawer and SUTP_DoubleLine_drawer differ only in which of the
 * two decorators they use as format. SUTP_PG_drawer gives the presentation's referenced id to its
 * finder and builds labels whose text comes from the referenced feature.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSutp: DeGESUTPoligon
    {
        public DeSutp(GES_TypSUTP? typ, bool wiazka) : this(new DeDataGESSUTP(typ, wiazka))
        {
        }

        public DeSutp(GES_PrzewodTelekomunikacyjny feature) : this(new DeDataFixedGESSUTP(feature, "SUTP"))
        {
        }

        public DeSutp(PrezentacjaGraficzna feature) : this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUTP"))
        {
        }
        /// <summary>
        /// Every DeSutp constructor ends here, so the SUTx colour is added once for any data
        /// source.
        /// </summary>
        public DeSutp(DeData data) : base(LineWeight.LineWeight018, "SUTP", data)
        {
            Add(new DeSUTxColor());
        }
    }

    class DeSutpOverhead : DeGESUTPoligon
    {
        /// <summary>
        /// Unlike the feature overload, this one passes linpath to the base together with the code.
        /// </summary>
        public DeSutpOverhead(string linpath, GES_TypSUTP? typ, bool wiazka) : base("SUTP", linpath, LineWeight.LineWeight018, new DeDataGESSUTP(typ, wiazka))
        {
            Add(new DeSUTxColor());
        }
        public DeSutpOverhead(GES_PrzewodTelekomunikacyjny feature) : base(LineWeight.LineWeight018, "SUTP", new DeDataFixedGESSUTP(feature, "SUTP"))
        {
            Add(new DeSUTxColor());
        }
    }

    class DeSutpDescription: DeGESUTDescription
    {
        public DeSutpDescription() : this(new DeDataLabel_GES("SUTP")) {}
        public DeSutpDescription(PrezentacjaGraficzna feature, Transaction tr) : this(new DeNullDataLabel(), tr)
        { }
        public DeSutpDescription(Transaction tr) : this(new DeNullDataLabel(), tr)
        {
        }
        /// <summary>
        /// Sets tr only after the data constructor has added the colour; the Transaction-taking
        /// overloads reach this one.
        /// </summary>
        public DeSutpDescription(DeDataLabel data, Transaction tr) : this(data)
        {
            this.tr = tr;
        }
        public DeSutpDescription(DeDataLabel data): base(1.5, new FixedText("tA"), data, "SUTP")
        {
            Add(new DeSUTxColor());
        }
    }
    class SUTP_drawer : SUTP_Linear_drawer
    {
        public SUTP_drawer(GES_PrzewodTelekomunikacyjny feature, Transaction tr) : base(feature, tr) { }

        override protected Decorator format => new DeSutp(bn as GES_PrzewodTelekomunikacyjny);
    }

    class SUTP_DoubleLine_drawer : SUTP_Linear_drawer
    {
        public SUTP_DoubleLine_drawer(GES_PrzewodTelekomunikacyjny feature, Transaction tr) : base(feature, tr) { }

        override protected Decorator format => new DeSutpOverhead(bn as GES_PrzewodTelekomunikacyjny);
    }

    class SUTP_PG_drawer : Complex_PG_drawer
    {
        public SUTP_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "SUTP", refFinder)
        {
            (_refFinder as global::BDOT500.Services.FeaturesProviders.ReferencedFinderById).Referenced = prezentacja.Referenced;
        }

        virtual protected GES_PrzewodTelekomunikacyjny przewod => _refFinder.Get() as GES_PrzewodTelekomunikacyjny;
        override protected Decorator format => new DeSutp(prezentacja);

        /// <summary>
        /// Reads przewod on every access; when no feature is found, ?. yields null and the text is
        /// just "t", otherwise it is "t" followed by the XML tag of zrodlo.
        /// </summary>
        private TextProvider content => new FixedText("t" + przewod?.zrodlo.GetXmlTag());
        /// <summary>
        /// Keeps the description's height and colour but replaces its fixed "tA" text with content
        /// taken from the referenced feature.
        /// </summary>
        override protected DeEtykieta createSubDrawer(Etykieta etykieta) => new DeSutpDescription(Tr)
        {
            Position = Position(etykieta),
            Justification = new JustificationProvider(etykieta.justyfikacja),
            Rotation = new RotationProvider(etykieta.katObrotu),

            Content = content
        };
    }
}
