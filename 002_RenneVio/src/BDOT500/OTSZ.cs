/*
 * Defines the OTSZ drawing pieces for sport and recreation objects: a polygon decorator with the
 * OTSZ linetype at 0.18 mm, a block label decorator and two drawers. The linear drawer builds the
 * polygon from a feature. The presentation drawer builds the polygon from the presentation and,
 * for each label, a block label placed, justified and rotated from that label's own values. Every
 * polygon constructor ends in the one taking DeData, so the constructors differ only in where the
 * data comes from.
 */
using BDOT500;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeOtsz : DeBDOT500Poligon
    {
        /// <summary>
        /// With no feature given, the data defaults to the placGierIZabaw kind under code OTSZ.
        /// </summary>
        public DeOtsz(string linetypePath) : this(linetypePath, new DeDataOTSp(OT_RodzajObiektuSport.placGierIZabaw, "OTSZ"))
        {
        }

        /// <summary>
        /// The explicit cast makes this call resolve to the DeData constructor.
        /// </summary>
        public DeOtsz(string linetypePath, OT_SportIRekreacja sport) : this(linetypePath, (DeData)new DeDataFixedOTSx(sport, "OTSZ"))
        {
        }

        public DeOtsz(string linetypePath, DeData data) : base("OTSZ", linetypePath, LineWeight.LineWeight018, "OTSZ", data)
        {
        }

        public DeOtsz(string linetypePath, PrezentacjaGraficzna pg) : this(linetypePath, new DeDataFixed_PG(pg, "OTSZ"))
        {
        }
    }

    class DeOtszEtykieta : DeBlockEtykieta
    {
        public DeOtszEtykieta(string path) : this(path, new DeDataLabel_OT("OTSZ"))
        {
        }

        /// <summary>
        /// The transaction constructor also chains here, so every OTSZ label gets the BDOT500
        /// colour decorator.
        /// </summary>
        public DeOtszEtykieta(string path, DeDataLabel data) : base(path, data, "OTSZ")
        {
            Add(new DeBDOT500Color());
        }

        /// <summary>
        /// Starts with an empty data label and stores the caller's transaction only after the
        /// chained constructors have run.
        /// </summary>
        public DeOtszEtykieta(string path, Transaction tr) : this(path, new DeNullDataLabel())
        {
            this.tr = tr;
        }

        /// <summary>
        /// OTSZ labels use an empty attribute name.
        /// </summary>
        protected override string AttributeName => "";
    }
    class OTSZ_drawer : OTSx_Linear_drawer
    {
        protected override Decorator format => new DeOtsz(PlugInApplication.Appdata.LinetypesPath, bn as OT_SportIRekreacja);

        public OTSZ_drawer(OT_SportIRekreacja feature, Transaction tr) : base(feature, tr)
        {
        }
    }

    class OTSZ_PG_drawer : OTSx_PG_drawer
    {
        public OTSZ_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "OTSZ", refFinder)
        {
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // The template path comes from the points repository under OTSZ. The initializer sets
            // position, justification and rotation after the constructor has run.
            return new DeOtszEtykieta(PlugInApplication.pointsRepo.TemplatePath("OTSZ"), Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu)
            };
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtsz(PlugInApplication.Appdata.LinetypesPath,prezentacja);
        }
    }



}
