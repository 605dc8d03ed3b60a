/*
 * Builds the drawing styles and drawers for the electrical network feature codes SUEM, SUEO, SUEP
 * and SUES. Each decorator stacks colour, line weight and layer steps and keeps a DeData source
 * whose Save runs when DecorationComplete fires. Drawers expose a format or formatof that builds
 * the matching decorator from the feature or its graphic presentation. For SUEP lines the drawer
 * picks, on first use, a symbol decorator by typPrzewodu, and that decorator places blocks along
 * the axis from both ends of every segment toward its middle.
 */
using System;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using System.Collections.Generic;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;
using RenneVio.model;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    #region Źródła Danych - Zbiorcze 
    /// <summary>
    /// Klasa zbiorcza, komponuje dane dla dekoratorów dla GESUT
    /// </summary>
    class DeSuem : Decorators.Decorators
	{
		/// <summary>
		/// Source of the feature data for this decoration; set once in the constructor and saved
		/// when DecorationComplete fires.
		/// </summary>
		public DeData data;

		/// <summary>
		/// With no feature given, the data comes from a DeDataSuem tied to
		/// GES_RodzajUrzadzElektr.masztOswietleniowy.
		/// </summary>
		public DeSuem() : this(new DeDataSuem())
		{
		}

		public DeSuem(DeData data)
		{
            // Black, line weight 0.18 mm and layer RenneVio_SUEM are applied to every SUEM entity.
            Add(new DeColor(0, 0, 0));
            Add(new DeLineWeight(LineWeight.LineWeight018));
            Add(new DeLayer("RenneVio_SUEM"));
            this.data = data;
            // Subscribing after data is assigned means the save always goes to the source passed
            // into this constructor.
            this.DecorationComplete += data.Save;
        }

		/// <summary>
		/// Both feature constructors wrap their input in a fixed data source with kod "SUEM" and
		/// then reuse the styling constructor above.
		/// </summary>
		public DeSuem(GES_UrzadzeniaSiecElektroenergetyczna feature) :this(new DeDataFixedGESSUE(feature, "SUEM"))
		{
		}
		public DeSuem(PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUEM"))
        {
        }
    }
    class DeSuemPunkt : DePunkt
    {
        public DeSuemPunkt() : this(new DeDataSuem())
        {
        }

        /// <summary>
        /// The point symbol is looked up in pointsRepo by "SUEM"; the as cast yields null if the
        /// stored entry is not a BDOT_Punkt. Only colour is added here, with no line weight or
        /// layer, unlike DeSueoPunkt.
        /// </summary>
        public DeSuemPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("SUEM") as BDOT_Punkt,data, "SUEM")
        {
            Add(new DeColor(0, 0, 0));
        }

        public DeSuemPunkt(GES_UrzadzeniaSiecElektroenergetyczna feature) : this(new DeDataFixedGESSUE(feature, "SUEM"))
        {
        }
        public DeSuemPunkt(PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUEM"))
        {
        }
    }
    class DeDataSuem : DeDataGESSUE
    {
        public DeDataSuem() : base(GES_RodzajUrzadzElektr.masztOswietleniowy, "SUEM")
        {
        }

        protected override string kod => "SUEM";

        /// <summary>
        /// Chooses the geometry type from the current entity e: a BlockReference becomes a point, a
        /// closed Polyline a surface, an open Polyline a line, and any other entity gives null.
        /// </summary>
        public override GeometryBase geometry
        {
            get
            {
                GeometryBase g;
                if (e is BlockReference)
                {
                    BlockReference b = e as BlockReference;
                    g = geometryProvider.Point(b);
                }
                else
                {
                    Polyline p = e as Polyline;
                    if (p != null && p.Closed)
                    {
                        g = geometryProvider.Surface(p);
                    }
                    else if (p != null)
                    {
                        g = geometryProvider.Line(p);
                    }
                    else
                    {
                        g = null;
                    }
                }
                return g;
            }
        }
    }
    class SuemLatarniaSketch: LatarniaSketch
    {
        public SuemLatarniaSketch(MultiPoint mp, Transaction tr) : base(mp, tr)
        {
        }

        /// <summary>
        /// Loads the symbol and point block definitions from SUEM_m.dwg and SUEM_p.dwg in the
        /// symbol parts template folder, through the shared transaction _tr passed by reference.
        /// </summary>
        protected override ObjectId SymbolDef()
        {
            return ZW_BDOT_Punkt.Definition(new BDOT_Punkt("SUEM_m", PlugInApplication.Appdata.SymbolsPartsTemplates+"SUEM_m.dwg"), ref _tr);
        }
        protected override ObjectId PointDef()
        {
            return ZW_BDOT_Punkt.Definition(new BDOT_Punkt("SUEM_p", PlugInApplication.Appdata.SymbolsPartsTemplates + "SUEM_p.dwg"), ref _tr);
        }
    }
    /// <summary>
    /// No sketch is set up here, so multipoint features use whatever sketch the base latarnia
    /// drawer provides, styled by DeSuem.
    /// </summary>
    class SUEM_drawer : SUEx_Latarnia_drawer
    {
        public SUEM_drawer(GES_UrzadzeniaSiecElektroenergetyczna feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeSuem(urządzenie);

    }

    class SUEM_point_drawer : SUEx_Symbol_drawer
    {
        public SUEM_point_drawer(GES_UrzadzeniaSiecElektroenergetyczna feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeSuemPunkt(bn as GES_UrzadzeniaSiecElektroenergetyczna);
    }

    class SUEM_PG_drawer : SUEx_PG_drawer
    {
        public SUEM_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder) : base(feature, tr, "SUEM", refFinder)
        {
        }

        /// <summary>
        /// Returns null for every label, so this drawer builds no description decorator for SUEM
        /// presentations.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        /// <summary>
        /// Only the first entry of prezentacja.geometrie decides the style, so a mixed list is
        /// styled by its first element.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom)
        {
            // An empty geometry list falls back to the line and area decorator.
            if (prezentacja.geometrie.Count == 0)
            {
                return new DeSuem(prezentacja);
            }
            // A leading Point gets the point symbol decorator; any other geometry type gets
            // DeSuem.
            if (prezentacja.geometrie[0] is Point)
            {
                return new DeSuemPunkt(prezentacja);
            }
            return new DeSuem(prezentacja);
        }
    }
    #endregion

    #region Słupy
    class DeSueo : Decorators.Decorators
	{
		public DeData data;

		public DeSueo() : this(new DeDataSueo())
		{
		}

        /// <summary>
        /// Same styling as DeSuem but on layer RenneVio_SUEO; the data is saved when decoration
        /// completes.
        /// </summary>
        public DeSueo(DeData data)
        {
            Add(new DeColor(0, 0, 0));
            Add(new DeLineWeight(LineWeight.LineWeight018));
            Add(new DeLayer("RenneVio_SUEO"));
            this.data = data;
            this.DecorationComplete += data.Save; ;
        }

        public DeSueo(GES_UrzadzeniaSiecElektroenergetyczna feature) : this(new DeDataFixedGESSUE(feature, "SUEO"))
        {
        }
        public DeSueo(PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUEO"))
        {
        }
    }
    class DeSueoPunkt : DePunkt
    {
        public DeSueoPunkt() : this(new DeDataSueo())
        {
        }
        public DeSueoPunkt(PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUEO"))
        {
        }

        /// <summary>
        /// Unlike DeSuemPunkt, the point decorator also sets line weight and the RenneVio_SUEO
        /// layer itself.
        /// </summary>
        public DeSueoPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("SUEO") as BDOT_Punkt,data, "SUEO")
        {
            Add(new DeColor(0, 0, 0));
            Add(new DeLineWeight(LineWeight.LineWeight018));
            Add(new DeLayer("RenneVio_SUEO"));
        }

        public DeSueoPunkt(GES_UrzadzeniaSiecElektroenergetyczna feature) : this(new DeDataFixedGESSUE(feature, "SUEO"))
        {
        }
    }

    /// <summary>
    /// Default data source tied to GES_RodzajUrzadzElektr.latarnia; its geometry getter follows the
    /// same BlockReference and Polyline rules as DeDataSuem.
    /// </summary>
    class DeDataSueo : DeDataGESSUE
    {
        public DeDataSueo() : base(GES_RodzajUrzadzElektr.latarnia, "SUEO")
        {
        }
        protected override string kod => "SUEO";

        public override GeometryBase geometry
        {
            get
            {
                GeometryBase g;
                if (e is BlockReference)
                {
                    BlockReference b = e as BlockReference;
                    g = geometryProvider.Point(b);
                }
                else
                {
                    Polyline p = e as Polyline;
                    if (p != null && p.Closed)
                    {
                        g = geometryProvider.Surface(p);
                    }
                    else if (p != null)
                    {
                        g = geometryProvider.Line(p);
                    }
                    else
                    {
                        g = null;
                    }
                }
                return g;
            }
        }
    }
    class SueoLatarniaSketch : LatarniaSketch
    {
        /// <summary>
        /// Overrides the block prefix to "SUEO", which SuemLatarniaSketch leaves at the base value.
        /// </summary>
        protected override string BlockPrefix { get; set; } = "SUEO";
        public SueoLatarniaSketch(MultiPoint mp, Transaction tr) : base(mp, tr)
        {
        }
        /// <summary>
        /// Block definitions come from SUEO_m.dwg and SUEO_p.dwg in the symbol parts template
        /// folder.
        /// </summary>
        protected override ObjectId SymbolDef()
        {
            return ZW_BDOT_Punkt.Definition(new BDOT_Punkt("SUEO_m", PlugInApplication.Appdata.SymbolsPartsTemplates + "SUEO_m.dwg"), ref _tr);
        }
        protected override ObjectId PointDef()
        {
            return ZW_BDOT_Punkt.Definition(new BDOT_Punkt("SUEO_p", PlugInApplication.Appdata.SymbolsPartsTemplates + "SUEO_p.dwg"), ref _tr);
        }
    }
    class SUEO_drawer : SUEx_Latarnia_drawer
    {
        public SUEO_drawer(GES_UrzadzeniaSiecElektroenergetyczna feature, Transaction tr) : base(feature, tr)
        {
            // For multipoint geometry the base sketch is replaced by a SueoLatarniaSketch, so the
            // SUEO block parts are used.
            if (feature.geometria is MultiPoint)
            {
                _multipointsketch = new SueoLatarniaSketch(feature.geometria as MultiPoint, tr);
            }
        }

        protected override Decorator format => new DeSueo(urządzenie);
    }

    class SUEO_point_drawer : SUEx_Symbol_drawer
    {
        public SUEO_point_drawer(GES_UrzadzeniaSiecElektroenergetyczna feature, Transaction tr) : base(feature, tr)
        {
        }

        protected override Decorator format => new DeSueoPunkt(bn as GES_UrzadzeniaSiecElektroenergetyczna);
    }

    class SUEO_PG_drawer : SUEx_PG_drawer
    {
        public SUEO_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder) : base(feature, tr, "SUEO", refFinder)
        {
        }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        /// <summary>
        /// Draws a multipoint presentation as one SueoLatarniaSketch and always reports OK. Draw
        /// must run before mp.entity is read, because the listeners, Drawn and the caller's list
        /// all receive that entity.
        /// </summary>
        public override ErrorStatus Draw(MultiPoint mpoint, ref List<Entity> entities)
        {
            LatarniaSketch mp = new SueoLatarniaSketch(mpoint, Tr);
            mp.Draw();
            EntityDrawn?.Invoke(this, new EntityEventArgs(mp.entity, ref Tr));
            Drawn.Add(mp.entity.Id);
            entities.Add(mp.entity);
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Same first-geometry rule as the SUEM presentation drawer, using the SUEO decorators.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom)
        {
            if (prezentacja.geometrie.Count == 0)
            {
                return new DeSueo(prezentacja);
            }
            if (prezentacja.geometrie[0] is Point)
            {
                return new DeSueoPunkt(prezentacja);
            }
            return new DeSueo(prezentacja);
        }
    }
    #endregion

    #region Linie
    class DeSuep : DeGESUTPoligon
    {
        /// <summary>
        /// The parameterless form uses a data source with a null wire type.
        /// </summary>
        public DeSuep():this(new DeDataGESSUEP(null))
        {

        }
        public DeSuep(GES_PrzewodElektroenergetyczny feature) : this(new DeDataFixedGESSUEP(feature, "SUEP"))
        {
        }

        public DeSuep(PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUEP"))
        {
        }

        /// <summary>
        /// Adds the DeSUExColor step and a line weight step on top of the base polygon decorator,
        /// which also gets LineWeight018.
        /// </summary>
        public DeSuep(DeData data) : base(LineWeight.LineWeight018, "SUEP", data)
        {
            Add(new DeSUExColor());
            Add(new DeLineWeight(LineWeight.LineWeight018));
        }
    }

    class DeSuepDescription : DeGESUTDescription
    {
        /// <summary>
        /// The default label text is "eND"; the label reads its data through DeDataLabel_GES for
        /// "SUEP".
        /// </summary>
        public DeSuepDescription() : base(1.5, new FixedText("eND"), new DeDataLabel_GES("SUEP"), "SUEP")
        {
            Add(new DeSUExColor());
        }

        /// <summary>
        /// This form reads from the presentation and keeps the transaction in tr after the base
        /// constructor has run.
        /// </summary>
        public DeSuepDescription(PrezentacjaGraficzna feature, Transaction tr) : base(1.5, new FixedText("eND"), new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUEP"), "SUEP")
        {
            this.tr = tr;
            Add(new DeSUExColor());
        }
    }
    #region Symbole na linii Local
    /// <summary>
    /// Each subclass fixes a block name, start distance and step: for example SUEP_B starts 10 from
    /// each vertex and repeats every 20. The parameterless form uses a typed DeDataGESSUEP, the
    /// feature form a fixed source.
    /// </summary>
    class DeSuepLow : DeSuepSymbols
    {
        public DeSuepLow(string templatesPath) : base(templatesPath, "SUEP_B", 10, 20, new DeDataGESSUEP(GES_TypSUEP.niskiegoNapiecia)) { }
        public DeSuepLow(string templatesPath, GES_PrzewodElektroenergetyczny feature) : base(templatesPath, "SUEP_B", 10, 20, new DeDataFixedGESSUEP(feature, "SUEP")) { }
    }
    class DeSuepMid : DeSuepSymbols
    {
        public DeSuepMid(string templatesPath) : base(templatesPath, "SUEP_C", 12, 24, new DeDataGESSUEP(GES_TypSUEP.sredniegoNapiecia)) { }
        public DeSuepMid(string templatesPath, GES_PrzewodElektroenergetyczny feature) : base(templatesPath, "SUEP_C", 12, 24, new DeDataFixedGESSUEP(feature, "SUEP")) { }
    }
    class DeSuepHigh : DeSuepSymbols
    {
        public DeSuepHigh(string templatesPath) : base(templatesPath, "SUEP_D", 15, 30, new DeDataGESSUEP(GES_TypSUEP.wysokiegoNapiecia)) { }
        public DeSuepHigh(string templatesPath, GES_PrzewodElektroenergetyczny feature) : base(templatesPath, "SUEP_D", 15, 30, new DeDataFixedGESSUEP(feature, "SUEP")) { }
    }
    class DeSuepHighest : DeSuepSymbols
    {
        public DeSuepHighest(string templatesPath) : base(templatesPath, "SUEP_E", 20, 40, new DeDataGESSUEP(GES_TypSUEP.najwyzszegoNapiecia)) { }
        public DeSuepHighest(string templatesPath, GES_PrzewodElektroenergetyczny feature) : base(templatesPath, "SUEP_E", 20, 40, new DeDataFixedGESSUEP(feature, "SUEP")) { }
    }
    /// <summary>
    /// Places one block repeatedly along the axis instead of using a linetype. All four subclasses
    /// read SUEP.dwg and differ only in block name, start distance and step.
    /// </summary>
    class DeSuepSymbols : DeGESUTFence
    {
        /// <summary>
        /// Offset from each vertex to the first symbol, set once from the subclass constructor.
        /// </summary>
        private double StartDistance;
        protected override string SymbolName { get; set; } = "SUEP";

        public DeSuepSymbols(string templatesPath, string name, double start, double step, DeData data) : base(templatesPath, step, data)
        {
            StartDistance = start;
            this.SymbolName = name;
        }

        /// <summary>
        /// Every variant imports from the same SUEP.dwg; SymbolTemplate selects the block inside it
        /// by SymbolName.
        /// </summary>
        protected override string SymbolPath => linetypeItemsPath + "SUEP.dwg";

        protected override string SymbolTemplate => SymbolName;

        protected override double StartDist => StartDistance;

        /// <summary>
        /// Są tu symbole, które powinny się zmieniać w zakresie <=> jest ich znacznie więcej niż PUGa,
        /// więc lepiej będzie zostawić pojedyncze symboly i pozmieniać zakres.
        /// </summary>
        /// <returns></returns>
        protected override ErrorStatus StartDrawingSymbols()
        {
            // p walks the whole axis parameters, so each step from p to p+1 is treated as one
            // segment. e is the last parameter and d the total length, which bounds every
            // insertion.
            double p = 0;
            double p2 = 0;
            double e = this.axis.EndParam;
            double d = this.axis.GetDistAtPoint(axis.EndPoint);
            // Each pass fills segment p forward from its start vertex, then segment p backward
            // from its end vertex. For a segment of length 100 with start 10 and step 20 this
            // inserts at 10 and 30, then at 90 and 70, and stops at the midpoint 50.
            while (p < e)
            {
                double dist = axis.GetDistanceAtParameter(p) + StartDist;
                do
                {
                    // A start offset beyond the axis end stops the forward run before anything is
                    // inserted.
                    if (dist > d)
                        break;
                    Point3d px = axis.GetPointAtDist(dist);
                    ErrorStatus es = Insert(px, out BlockReference br);
                    // Every inserted block is scaled by the project ScaleMultiplier on top of its
                    // own scale factors.
                    br.ScaleFactors = br.ScaleFactors * global::BDOT500.ProjektMapy.RenneVio_project.Settings.ScaleMultiplier;
                    if (es != ErrorStatus.OK) return es;
                    dist += step;
                    if (dist > d)
                        break;
                    p2 = axis.GetParameterAtDistance(dist);
                } while (p2 < p + 0.5);
                p++;
                // After p++ the run restarts from the next vertex, measured backward by the start
                // offset.
                dist = axis.GetDistanceAtParameter(p) - StartDist;
                do
                {
                    // Positions before the axis start or past its end stop the backward run.
                    if (0 > dist || dist > d)
                        break;
                    Point3d px = axis.GetPointAtDist(dist);
                    ErrorStatus es = Insert(px, out BlockReference br);
                    br.ScaleFactors = br.ScaleFactors * global::BDOT500.ProjektMapy.RenneVio_project.Settings.ScaleMultiplier;
                    if (es != ErrorStatus.OK) return es;
                    dist -= step;
                    if (0 > dist || dist > d)
                        break;
                    p2 = axis.GetParameterAtDistance(dist);
                } while (p2 > p - 0.5);
            }

            return ErrorStatus.OK;
        }

        protected override ObjectId Import(string SymbolPath)
        {
            ObjectId symbolId = default;
            // Blocks are imported into the database of the active document's editor, not into a
            // database passed in.
            Database activeDatabase = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.Document.Database;
            ErrorStatus r = BlockImporter.Import(SymbolPath, SymbolName, activeDatabase, _tr, ref symbolId);
            // Any import status other than OK yields ObjectId.Null, so callers get no partial id.
            return (r != ErrorStatus.OK) ? ObjectId.Null : symbolId;
        }

        protected override double Rotation(Point3d px)
        {
            double val = base.Rotation(px);
            // Symbols whose parameter has a fractional part above 0.5, which are those placed by
            // the backward run, are turned half a turn. For example, parameter 2.75 gets base
            // rotation plus PI.
            if (axis.GetParameterAtPoint(px) % 1 > 0.5) val += Math.PI;
            return val;
        }
    }
    #endregion
    class SUEP_drawer : SUEP_Linear_drawer, IDataStore
    {
        private Decorator _format;
        public SUEP_drawer(GES_PrzewodElektroenergetyczny feature, Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// Reads the _format field rather than the format property, so format must have been read
        /// first. A decorator that is not an IDataStore falls back to the first entity it drew.
        /// </summary>
        public ObjectId DataStore => (_format is IDataStore) ? (_format as IDataStore).DataStore : _format.Drawn[0];
        protected override Decorator format
        {
            get {
                // The decorator is built on first access and then reused for later reads.
                if (_format == null)
                {
                    initFormat();
                }
                return _format; }
        }

        private void initFormat()
        {
            string templatesPath = PlugInApplication.Appdata.LinetypesPartsTemplates;
            GES_PrzewodElektroenergetyczny c = bn as GES_PrzewodElektroenergetyczny;
            // Each of the four typPrzewodu values gets its own symbol decorator built from the
            // linetype parts template folder.
            switch (c.typPrzewodu)
            {
                case GES_TypSUEP.niskiegoNapiecia:
                    _format = new DeSuepLow(templatesPath, c);
                    break;
                case GES_TypSUEP.sredniegoNapiecia:
                    _format = new DeSuepMid(templatesPath, c);
                    break;
                case GES_TypSUEP.wysokiegoNapiecia:
                    _format = new DeSuepHigh(templatesPath, c);
                    break;
                case GES_TypSUEP.najwyzszegoNapiecia:
                    _format = new DeSuepHighest(templatesPath, c);
                    break;
                // Any other type value gets the plain DeSuep line decorator without symbols.
                default:
                    _format = new DeSuep(c);
                    break;
            }
        }
    }

    class SUEP_PG_drawer : Complex_PG_drawer
    {

        /// <summary>
        /// Holds the decorator from the latest read of format; each read replaces it.
        /// </summary>
        private DeSuep suep;
        public SUEP_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder) : base(feature, tr, "SUEP", refFinder)
        {
        }

        protected virtual GES_PrzewodElektroenergetyczny przewod => _refFinder.Get() as GES_PrzewodElektroenergetyczny;
        protected override Decorator format
        {
            get
            {
                // A new DeSuep is built on every read of format, and OnDrawComplete is subscribed
                // to that new instance.
                suep = new DeSuep(prezentacja);
                suep.DecorationComplete += this.OnDrawComplete;
                return suep;
            }
        }

        protected void OnDrawComplete(object sender, EntityEventArgs e)
        {
        }

        /// <summary>
        /// The label text is "e", then the upper-cased XML tag of the wire type, then the XML tag
        /// of zrodlo. A missing referenced feature or type contributes an empty string, so with no
        /// feature the text is just "e".
        /// </summary>
        private TextProvider content => new FixedText("e" + (przewod?.typPrzewodu?.GetXmlTag() ?? "").ToUpper() + (przewod?.zrodlo.GetXmlTag() ?? ""));

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // The label position, justification and rotation come from the Etykieta, and the text
            // is built from the referenced wire.
            return new DeSuepDescription(prezentacja, Tr) { Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja), Rotation = new RotationProvider(etykieta.katObrotu), Content = content};
        }
    }
    #endregion

    #region Obszary
    class DeSues : DeGESUTPoligon
    {
        /// <summary>
        /// The parameterless form uses a data source tied to szafaElektroenergetycznaKontener with
        /// kod "SUES".
        /// </summary>
        public DeSues() : this(new DeDataGESSUE(GES_RodzajUrzadzElektr.szafaElektroenergetycznaKontener, "SUES"))
        {
        }
        public DeSues(DeData data) : base(LineWeight.LineWeight018, "SUES",data)
        {
            Add(new DeSUExColor());
        }
        public DeSues(GES_UrzadzeniaSiecElektroenergetyczna feature) : this(new DeDataFixedGESSUE(feature, "SUES"))
        {
        }
        /// <summary>
        /// Unlike SUEM and SUEO, presentation data here goes through DeDataFixed_PG rather than
        /// DeDataFixed_GES_PrezentacjaGraficzna.
        /// </summary>
        public DeSues(PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "SUES"))
        {
        }
    }
    /// <summary>
    /// All constructors end in the one taking a DeDataLabel, which sets the 1.5 height argument,
    /// the "e" text and the colour step. The transaction forms then store tr.
    /// </summary>
    class DeSues_Description : DeGESUTDescription
    {
        public DeSues_Description() : this(new DeDataLabel_GES("SUES"))
        {
        }
        public DeSues_Description(DeDataLabel data) : base(1.5, new FixedText("e"), data, "SUES")
        {
            Add(new DeSUExColor());
        }
        public DeSues_Description(DeDataLabel data, Transaction tr) : this(data)
        {
            this.tr = tr;
        }
        /// <summary>
        /// Without a data source the label uses DeNullDataLabel.
        /// </summary>
        public DeSues_Description(Transaction tr) : this(new DeNullDataLabel(), tr)
        {
        }
        public DeSues_Description(PrezentacjaGraficzna feature, Transaction tr) : this(new DeDataFixed_GES_PrezentacjaGraficzna(feature, "SUES"), tr)
        { }
    }
    #endregion
    #region Punkty
    class DeSuesPunkt : DePunkt
    {
        public DeSuesPunkt() : this(new DeDataSues())
        {
        }
        public DeSuesPunkt(GES_UrzadzeniaSiecElektroenergetyczna feature) : this(new DeDataFixedGESSUE(feature, "SUES"))
        {
        }
        public DeSuesPunkt(DeData data) : base(PlugInApplication.pointsRepo.Get("SUES") as BDOT_Punkt,data, "SUES")
		{

            Add(new DeSUExColor());
            // Besides colour, the SUES point symbol gets an attribute "SUES" whose text is fixed
            // to "e".
            Add(new DeAttribute("SUES", new FixedText("e")));
        }
        public DeSuesPunkt(PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "SUES"))
        {
        }
    }
    class DeDataSues : DeDataGESSUE
    {
        public DeDataSues() : base(GES_RodzajUrzadzElektr.szafaElektroenergetycznaKontener, "SUES")
        {
        }
        protected override string kod => "SUES";

        /// <summary>
        /// Same geometry rules as the other data sources: block reference to point, closed polyline
        /// to surface, open polyline to line, otherwise null.
        /// </summary>
        public override GeometryBase geometry
        {
            get
            {
                GeometryBase g;
                if (e is BlockReference)
                {
                    BlockReference b = e as BlockReference;
                    g = geometryProvider.Point(b);
                }
                else
                {
                    Polyline p = e as Polyline;
                    if (p != null && p.Closed)
                    {
                        g = geometryProvider.Surface(p);
                    }
                    else if (p != null)
                    {
                        g = geometryProvider.Line(p);
                    }
                    else
                    {
                        g = null;
                    }
                }
                return g;
            }
        }
    }
    #endregion
}
