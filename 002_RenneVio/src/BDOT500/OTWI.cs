/*
 * Draws OTWI water objects in three ways: as a polygon at 0.18 mm, as a point symbol with a linked
 * text label, and as a presentation with block labels. DeDataOtwi turns the picked entity into
 * point, surface or line geometry according to its type. The point decorator subscribes two
 * handlers to its completion: first the info text is refreshed, then the label is marked. Every
 * label carries colour. The data-driven label is scaled by the project's ScaleMultiplier, and the
 * presentation label goes on its own layer.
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
    class DeOtwi : DeBDOT500Poligon
    {
        public DeOtwi() : this(new DeDataOtwi())
        {
        }

        public DeOtwi(DeData data) : base(LineWeight.LineWeight018, "OTWI", data)
        {
        }

        public DeOtwi(PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "OTWI"))
        {
        }

        public DeOtwi(OT_Wody feature) : this(new DeDataFixedOTWx(feature, "OTWI"))
        {
        }


    }

    class DeOtwiPunkt : DePunkt
    {
        private readonly BDOT500FeatureAttributeText contents;
        private readonly DeEtykieta label;

        /// <summary>
        /// Chains with a null feature, which selects DeDataOtwi below.
        /// </summary>
        public DeOtwiPunkt() : this(null)
        {
        }

        /// <summary>
        /// The symbol is looked up in the points repository under OTWI and cast with as.
        /// </summary>
        public DeOtwiPunkt(OT_Wody feature) : base(PlugInApplication.pointsRepo.Get("OTWI") as BDOT_Punkt, "OTWI")
        {
            contents = new BDOT500FeatureInfoAttributeText();
            // The label is given the same contents object that is updated later, so the label
            // shows whatever text the update writes.
            label = new DeOtwiEtykieta(PlugInApplication.pointsRepo.TemplatePath("OTWI"), contents);

            // With no feature, the data comes from the picked entity. With a feature, it is fixed
            // to that feature.
            if (feature == null)
                data = new DeDataOtwi();
            else
                data = new DeDataFixedOTWx(feature,"OTWI");
            Add(data);
            Add(new DeBDOT500Color());
            // Handlers run in subscription order, so contents is updated before label.Mark runs.
            DecorationComplete += contents.Update;
            DecorationComplete += label.Mark;
        }
    }

    class DeDataOtwi : DeData
    {
        protected override string kod => "OTWI";

        /// <summary>
        /// Maps the entity e to geometry. A block reference gives a point, a closed polyline a
        /// surface, an open polyline a line, and anything else null. For example, a Polyline with
        /// Closed true gives Surface, and the same polyline with Closed false gives Line.
        /// </summary>
        public override GeometryBase geometry
        {
            get
            {
                BlockReference point;
                Polyline polyline;

                if (e is BlockReference)
                {
                    point = e as BlockReference;
                    return geometryProvider.Point(point);
                }
                // For a non-polyline, as yields null, and the code falls through to the final
                // null.
                polyline = e as Polyline;
                if (polyline != null && polyline.Closed)
                    return geometryProvider.Surface(polyline);

                if (polyline != null)
                    return geometryProvider.Line(polyline);
                return null;
            }
        }
    }

    class DeOtwiEtykieta : DeBlockEtykieta
    {
        public DeOtwiEtykieta(string SymbolPath, TextProvider contents) : base("OTWI_Etykieta", SymbolPath, contents, new DeDataLabel_OT("OTWI"), "OTWI")
        {
            Add(new DeBDOT500Color());
            // The scale is read from the project settings once, when the label is constructed.
            Add(new DeScale(global::BDOT500.ProjektMapy.RenneVio_project.Settings.ScaleMultiplier));
        }

        /// <summary>
        /// Presentation-label variant: it draws in the caller's transaction and goes on the
        /// RenneVio_OTWI layer, with no scaling.
        /// </summary>
        public DeOtwiEtykieta(Transaction tr, string SymbolPath) : base("OTWI_Etykieta", SymbolPath, "OTWI")
        {
            this.tr = tr;
            Add(new DeBDOT500Color());
            Add(new DeLayer($"RenneVio_OTWI"));
        }


        protected override string AttributeName => "OTWI";
    }

    class OTWI_drawer : OTWx_Linear_drawer
    {
        protected override Decorator format => new DeOtwi(new DeDataFixedOTWx(bn as OT_Wody, "OTWI"));

        public OTWI_drawer(OT_Wody feature, Transaction tr) : base(feature, tr)
        {
        }
    }

    class OTWI_PG_drawer : OTWx_PG_drawer
    {
        public OTWI_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "OTWI", refFinder)
        {
        }

        /// <summary>
        /// Each read wraps the current wody.info as fixed text.
        /// </summary>
        protected TextProvider content => new FixedText(wody.info);

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {

            // Content is set from the feature info, and the initializer applies it after the
            // constructor has run.
            return new DeOtwiEtykieta(Tr, PlugInApplication.pointsRepo.TemplatePath("OTWI")) { 
                Position = Position(etykieta), 
                Justification = new JustificationProvider(etykieta.justyfikacja), 
                Rotation = new RotationProvider(etykieta.katObrotu), 
                Content = content
            };
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtwi(prezentacja);
        }
    }

    class OTWI_Point_drawer : OTWx_Symbol_drawer
    {
        public OTWI_Point_drawer(OT_Wody feature, Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// Builds the point decorator from bn cast with as. A null result picks the entity-driven
        /// data.
        /// </summary>
        protected override Decorator format => new DeOtwiPunkt(bn as OT_Wody);
    }
}
