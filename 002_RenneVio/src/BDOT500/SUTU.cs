/*
 * Builds the decorators for GES_UrzadzeniaSiecTelekomunikacyjna features, all coloured by
 * DeSUTxColor. DeSut draws an outline for a given kind and kod. DeSutu (SUTU, kind
 * urzadzenieTechniczne) and DeSuts (SUTS, kind szafaTelekomunikacyjnaKontener) fix those values,
 * and each has a description that reads "t". DeSutuPunkt draws the SUTU point symbol. Its data
 * comes from the stored feature or, for a new one, from DeDataSutu, which derives geometry from a
 * picked CAD entity. Three drawers handle stored outlines, presentation labels and point symbols.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.GESUT;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using BDOT500.Model;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    class DeSut : DeGESUTPoligon
    {
        /// <summary>
        /// The same kod is given to both the data and the decorator, for example SUTU or SUTS.
        /// </summary>
        public DeSut(GES_RodzajUrzadzTelekom rodzaj, string kod) : this(new DeDataGESSUTx(rodzaj, kod), kod)
        {
        }

        public DeSut(DeData data, string kod) : base(LineWeight.LineWeight018, kod, data)
        {
            this.Add(new DeSUTxColor());
        }
    }

    class DeSut_Description : DeGESUTDescription
    {
        public DeSut_Description(TextProvider txt, string kod) : this(1.5, txt, kod)
        {
            Add(new DeSUTxColor());
        }

        /// <summary>
        /// The label data is DeDataLabel_GES for kod. The shorter constructor above passes text
        /// size 1.5.
        /// </summary>
        public DeSut_Description(double textSize, TextProvider txt, string kod) : base(textSize, txt, new DeDataLabel_GES(kod), kod)
        {
            Add(new DeSUTxColor());
        }


        public DeSut_Description(TextProvider txt, string kod, PrezentacjaGraficzna feature, Transaction tr) : this(txt, new DeDataFixed_GES_PrezentacjaGraficzna(feature, kod), kod, tr)
        {
        }
        public DeSut_Description(TextProvider txt, string kod, Transaction tr) : this(txt, new DeNullDataLabel(), kod, tr)
        {
        }
        /// <summary>
        /// Target of the presentation and no-data constructors: text size 1.5, the given data, and
        /// the transaction stored after the colour.
        /// </summary>
        public DeSut_Description(TextProvider txt, DeDataLabel data, string kod, Transaction tr) : base(1.5, txt, data, kod)
        {
            Add(new DeSUTxColor());
            this.tr = tr;
        }

    }

    class DeSutu : DeSut
    {
        public DeSutu() : base(GES_RodzajUrzadzTelekom.urzadzenieTechniczne, "SUTU")
        {
            Add(new DeSUTxColor());
        }

        /// <summary>
        /// Fixed data from a stored feature replaces the kind-based data that the parameterless
        /// constructor uses.
        /// </summary>
        public DeSutu(GES_UrzadzeniaSiecTelekomunikacyjna feature) : base(new DeDataFixedGESSUT(feature, "SUTU"), "SUTU")
        {
        }
    }

    class DeSutu_Description : DeSut_Description
    {
        public DeSutu_Description() : base(new FixedText("t"), "SUTU")
        { }

        public DeSutu_Description(Transaction tr) : base(new FixedText("t"), "SUTU", tr)
        { }

    }

    class DeSutuPunkt : DePunkt
    {
        public DeSutuPunkt() : this(null)
        {
        }

        /// <summary>
        /// The base gets only the repository symbol and the code. The data is chosen below and
        /// added after the colour and the "t" attribute.
        /// </summary>
        public DeSutuPunkt(GES_UrzadzeniaSiecTelekomunikacyjna feature) : base(PlugInApplication.pointsRepo.Get("SUTU") as BDOT_Punkt, "SUTU")
        {
            this.Add(new DeSUTxColor());
            this.Add(new DeAttribute("SUTU", new FixedText("t")));

            // A null feature, as passed by the parameterless constructor, gets DeDataSutu, which
            // reads geometry from the picked entity.
            this.data = feature != null ? new DeDataFixedGESSUT(feature, "SUTU") as DeData : this.data = new DeDataSutu();
            this.Add(data);
        }
    }

    class DeDataSutu : DeDataGESSUTx
    {
        public DeDataSutu() : base(GES_RodzajUrzadzTelekom.urzadzenieTechniczne, "SUTU")
        {
        }

        protected override string kod => "SUTU";

        public override GeometryBase geometry
        {
            get
            {
                // A block reference becomes a point, a closed polyline a surface and an open
                // polyline a line. Any other entity gives null.
                if (e is BlockReference)
                {
                    var b = e as BlockReference;
                    return geometryProvider.Point(b);
                }
                var pl = e as Polyline;
                if (pl != null && pl.Closed)
                {
                    return geometryProvider.Surface(pl);
                }
                else if (pl != null)
                {
                    return geometryProvider.Line(pl);
                }
                return null;
            }
        }
    }

    class SUTU_drawer : SUTx_Linear_drawer
    {
        public SUTU_drawer(GES_UrzadzeniaSiecTelekomunikacyjna feature, Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// bn is cast with as, so a feature of another type is passed on as null.
        /// </summary>
        protected override Decorator format => new DeSutu(bn as GES_UrzadzeniaSiecTelekomunikacyjna);
    }

    class SUTU_PG_drawer : SUTx_PG_drawer
    {
        public SUTU_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "SUTU", refFinder)
        {
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // The label text is always "t", placed from the etykieta.
            return new DeSutu_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = new FixedText("t")
            };
        }
    }

    class SUTU_point_drawer : SUTx_Symbol_drawer
    {
        public SUTU_point_drawer(GES_UrzadzeniaSiecTelekomunikacyjna feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeSutuPunkt(bn as GES_UrzadzeniaSiecTelekomunikacyjna);
    }

    class DeSuts : DeSut
    {
        /// <summary>
        /// New SUTS outlines default to kind szafaTelekomunikacyjnaKontener.
        /// </summary>
        public DeSuts() : base(GES_RodzajUrzadzTelekom.szafaTelekomunikacyjnaKontener, "SUTS")
        {
        }

        public DeSuts(GES_UrzadzeniaSiecTelekomunikacyjna feature) : base(new DeDataFixedGESSUT(feature, "SUTS"), "SUTS")
        {
        }
    }

    class DeSuts_Description : DeSut_Description
    {
        public DeSuts_Description() : base(new FixedText("t"), "SUTS")
        { }

        /// <summary>
        /// A label bound to a presentation, with fixed "t" text and the given transaction.
        /// </summary>
        public DeSuts_Description(PrezentacjaGraficzna feature, Transaction tr) : base(new FixedText("t"), "SUTS", feature, tr)
        { }

        public DeSuts_Description(Transaction tr) : base(new FixedText("t"), "SUTS", tr)
        { }
    }
}
