/*
 * Defines SUTW styling in black across three forms: a DeSut decorator used by the linear drawer, a
 * point decorator with the SUTW symbol, and "WT" label descriptions. The point decorator uses
 * entity-based DeDataSutw data when no feature is given and fixed feature data otherwise, and adds
 * that data after the colour. DeDataSutw converts entities into point, surface or line geometry.
 * The presentation drawer builds "WT" labels placed from each etykieta.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.GESUT;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSutw: DeSut
    {
        /// <summary>
        /// Passes wiezaTelekomunikacyjna, the same device kind DeDataSutw uses, so entity-based
        /// data describes the same kind of device.
        /// </summary>
        public DeSutw() : base(GES_RodzajUrzadzTelekom.wiezaTelekomunikacyjna, "SUTW")
        {
            Add(new DeColor(0, 0, 0));
        }

        public DeSutw(GES_UrzadzeniaSiecTelekomunikacyjna feature) : base(new DeDataFixedGESSUT(feature, "SUTW"), "SUTW")
        {
        }
    }
    class DeSutw_Description : DeSut_Description
    {
        /// <summary>
        /// Only this overload gives a text height, 2.5; the other two rely on the DeSut_Description
        /// overload they call.
        /// </summary>
        public DeSutw_Description() : base(2.5, new FixedText("WT"),"SUTW")
        {
            Add(new DeColor(0, 0, 0));
        }
        public DeSutw_Description(Transaction tr) : base(new FixedText("WT"), "SUTW", tr)
        {
            Add(new DeColor(0, 0, 0));
        }

        public DeSutw_Description(PrezentacjaGraficzna feature, Transaction tr) : base(new FixedText("WT"), "SUTW", feature, tr)
        {
            Add(new DeColor(0, 0, 0));
        }
    }

    class DeSutwPunkt : DePunkt
    {
        public DeSutwPunkt() : this(null) { }

        public DeSutwPunkt(GES_UrzadzeniaSiecTelekomunikacyjna feature) : base(PlugInApplication.pointsRepo.Get("SUTW") as global::BDOT500.Model.BDOT_Punkt, "SUTW")
        {
            Add(new DeColor(0, 0, 0));

            // A null feature comes from the parameterless constructor; the base call carries no
            // data, so the chosen data has to be added here.
            data = feature == null ? data = new DeDataSutw() : new DeDataFixedGESSUT(feature, "SUTW");
            Add(data);
        }
    }
    class DeDataSutw : DeDataGESSUTx
    {
        public DeDataSutw() : base(GES_RodzajUrzadzTelekom.wiezaTelekomunikacyjna, "SUTW") { }

        // need to set in final concrete class
        protected override string kod => "SUTW";

        public override GeometryBase geometry
        {
            get
            {
                // The closed-polyline test comes before the general Polyline test; otherwise
                // closed outlines would be read as lines, and entities of other types give null.
                if (e is BlockReference)
                {
                    BlockReference blockRef = e as BlockReference;
                    return geometryProvider.Point(blockRef);
                }

                if (e is Polyline poly && poly.Closed)
                {
                    return geometryProvider.Surface(poly);
                }

                else if (e is Polyline poly_l)
                {
                    return geometryProvider.Line(poly_l);
                }

                return null;

            }
        }

    }

    /// <summary>
    /// Linear drawer registered for SUTW that formats with DeSutw.
    /// </summary>
    class SUTW_drawer : SUTx_Linear_drawer
    {
        public SUTW_drawer(GES_UrzadzeniaSiecTelekomunikacyjna feature, Transaction tr) : base(feature, tr) { }

        override protected Decorator format => new DeSutw(bn as GES_UrzadzeniaSiecTelekomunikacyjna);
    }
    class SUTW_PG_drawer : SUTx_PG_drawer
    {
        public SUTW_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "SUTW", refFinder)
        { }

        /// <summary>
        /// Sets Content to "WT" again after construction, the same text the description already
        /// holds, with placement taken from etykieta.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => new DeSutw_Description(Tr)
        {
            Position = Position(etykieta),
            Justification = new JustificationProvider(etykieta.justyfikacja),
            Rotation = new RotationProvider(etykieta.katObrotu),

            Content = new FixedText("WT")
        };
    }
    class SUTW_point_drawer : SUTx_Symbol_drawer
    {
        public SUTW_point_drawer(GES_UrzadzeniaSiecTelekomunikacyjna feature, Transaction tr) : base(feature, tr) { }
        override protected Decorator format => new DeSutwPunkt(bn as GES_UrzadzeniaSiecTelekomunikacyjna);
    }
}
