/*
 * Builds the decorators for GES_UrzadzeniaTechniczneSieciSpecjalnej features under code SUSU, all
 * coloured by DeSUSxColor. DeSusu draws an outline, DeSusuPunkt draws the point symbol with an "s"
 * attribute, and DeSusu_Description draws "s" labels. DeDataSusu derives geometry from a picked
 * CAD entity for new features. SUSU_PG_drawer chooses outline or symbol from the presentation's
 * first geometry. If the presentation has none, it uses the referenced object's geometria.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.Services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Decorators;
using BDOT500.Model;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.services;
using RenneVio.services.Drawers;

namespace RenneVio.BDOT500
{
    class DeSusu : DeGESUTPoligon
    {
        /// <summary>
        /// New features default to kind urzadzenieTechniczne.
        /// </summary>
        public DeSusu() : this(new DeDataGESSUSx(GES_RodzajUrzadzSpecj.urzadzenieTechniczne, "SUSU"))
        {
        }
        public DeSusu(DeData data) : base(LineWeight.LineWeight018, "SUSU", data)
        {
            this.Add(new DeSUSxColor());
        }

        public DeSusu(GES_UrzadzeniaTechniczneSieciSpecjalnej feature) : this(new DeDataFixedGESSUS(feature, "SUSU"))
        {
        }

        public DeSusu(global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUSU"))
        {
        }
    }

    class DeSusu_Description : DeGESUTDescription
    {
        public DeSusu_Description() : this(new DeDataLabel_GES("SUSU"))
        {
            this.Add(new DeSUSxColor());
        }

        public DeSusu_Description(PrezentacjaGraficzna feature, Transaction tr) : this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUSU"), tr)
        {
        }
        /// <summary>
        /// Fixed text "s" at size 1.5. The colour is added here, so every constructor that chains
        /// through this one gets it.
        /// </summary>
        public DeSusu_Description(DeDataLabel data) : base(1.5, new FixedText("s"), data, "SUSU")
        {
            this.Add(new DeSUSxColor());
        }

        public DeSusu_Description(DeDataLabel data, Transaction tr) : this(data)
        {
            // tr is assigned after the chained constructor has set up the text and the colour.
            this.tr = tr;
        }

        public DeSusu_Description(Transaction tr) : this(new DeNullDataLabel(), tr)
        {
        }
    }

    class DeSusuPunkt : DePunkt
    {
        public DeSusuPunkt() : this(new DeDataSusu())
        {
        }

        /// <summary>
        /// The symbol is the SUSU points repository entry; the as cast gives null if that entry is
        /// not a BDOT_Punkt.
        /// </summary>
        public DeSusuPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("SUSU") as BDOT_Punkt, data, "SUSU")
        {
            this.Add(new DeSUSxColor());
            // Adds an attribute tagged SUSU whose value is always "s".
            this.Add(new DeAttribute("SUSU", new FixedText("s")));
        }

        public DeSusuPunkt(GES_UrzadzeniaTechniczneSieciSpecjalnej feature) : this(new DeDataFixedGESSUS(feature, "SUSU"))
        {
        }

        public DeSusuPunkt(global::BDOT500.DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUSU"))
        {
        }
    }

    class DeDataSusu : DeDataGESSUSx
    {
        public DeDataSusu() : base(GES_RodzajUrzadzSpecj.urzadzenieTechniczne, "SUSU")
        {
        }

        protected override string kod => "SUSU";

        public override global::BDOT500.DataModel.Geometry.GeometryBase geometry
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

    class SUSU_drawer : SUSx_Linear_drawer
    {
        public SUSU_drawer(GES_UrzadzeniaTechniczneSieciSpecjalnej feature, Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// bn is cast with as, so if it is not a GES_UrzadzeniaTechniczneSieciSpecjalnej, DeSusu
        /// receives null.
        /// </summary>
        protected override Decorator format => new DeSusu(bn as GES_UrzadzeniaTechniczneSieciSpecjalnej);
    }

    class SUSU_point_drawer : SUSx_Symbol_drawer
    {
        public SUSU_point_drawer(GES_UrzadzeniaTechniczneSieciSpecjalnej feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeSusuPunkt(bn as GES_UrzadzeniaTechniczneSieciSpecjalnej);
    }

    class SUSU_PG_drawer : Complex_PG_drawer
    {
        public SUSU_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "SUSU", refFinder)
        {
        }

        /// <summary>
        /// Resolved through _refFinder on every read. It is null when the result is of another
        /// type.
        /// </summary>
        virtual protected GES_UrzadzeniaTechniczneSieciSpecjalnej urzadzenie => _refFinder.Get() as GES_UrzadzeniaTechniczneSieciSpecjalnej;

        private TextProvider content
        {
            get
            {
                // The label text is always "s".
                string txt = "";
                return new FixedText("s" + txt);
            }
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // The label uses DeNullDataLabel. Its placement comes from the etykieta and its text
            // from content.
            return new DeSusu_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content
            };
        }

        protected override Decorator format
        {
            get
            {
                // The presentation's own first geometry takes precedence over the referenced
                // object's geometria.
                if (prezentacja.geometrie.Count > 0)
                    return formatof(prezentacja.geometrie[0]);
                if (referenced is global::BDOT500.DataModel.IGeometrable)
                {
                    // Fallback for a presentation without geometry: use the geometria of a
                    // referenced IGeometrable.
                    var r = (referenced as global::BDOT500.DataModel.IGeometrable).geometria;
                    return formatof(r);
                }
                // With neither a presentation geometry nor an IGeometrable reference, there is no
                // decorator.
                return null;
            }
        }

        protected Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom)
        {
            // Only a Point gives the symbol. Every other geometry, including a null geometria,
            // falls to default and gives the DeSusu outline.
            switch (geom)
            {
                case global::BDOT500.DataModel.Geometry.Point p: return new DeSusuPunkt(prezentacja);
                default: return new DeSusu(prezentacja);
            }
        }
    }
}
