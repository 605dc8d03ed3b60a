/*
 * Styles and drawers for the OTBS, OTBT, OTBW and OTBY symbols. The De classes decide what is
 * drawn around an entity and which data object is saved. Their constructors choose default data,
 * fixed data from an OT feature, or data from a PrezentacjaGraficzna. The *_drawer classes hand
 * out such a decorator as their format, and the *_PG_drawer classes build one per call of
 * formatof. For OTBS, OTBT and OTBW the outlines end in a block, and the PG drawers listen for
 * completion so they can replace their Drawn list with just that block reference.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using Coordinate = NetTopologySuite.Geometries.Coordinate;
using System;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Internal;
using ZwSoft.ZwCAD.Runtime;
using Polyline = ZwSoft.ZwCAD.DatabaseServices.Polyline;
using Curve = BDOT500.DataModel.Geometry.Curve;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Stairs decorator for OTBS. Every constructor chains to the (data, hatch creator) one, which
    /// sets SymbolName to OTBS. The default hatch is the ANSI31 pattern, and a HatchByPGCreator is
    /// used when the decorator is built from a presentation.
    /// </summary>
    internal class DeOtbs : DeStairs
    {
        public DeOtbs()
            : this(new DeDataOTZwB(OT_RodzajObiektuZwiazanegoZBudynkiem.schody, "OTBS"),
                  new HatchByPattern("ANSI31"))
        {
        }
        public DeOtbs (DeData data, IHatchCreator hc) : base (data, new DeBDOT500Color(), hc) { SymbolName = "OTBS"; }
        /// <summary>
        /// Direction comes from poliliniaKierunkowa when the feature has one, otherwise from the
        /// feature's own geometry via SetDirection(GeometryBase).
        /// </summary>
        public DeOtbs(OT_ObiektTrwaleZwiazanyZBudynkami feature, IHatchCreator h) : this(new DeDataFixedOTBx_ZwB_st(feature, "OTBS"), h)
        {
            if (feature.poliliniaKierunkowa != null)
                SetDirection(feature.poliliniaKierunkowa);
            else
                SetDirection(feature.geometria);
        }
        public DeOtbs(OT_ObiektTrwaleZwiazanyZBudynkami feature)
            : this(feature, new HatchByPattern("ANSI31"))
        {
        }
        public DeOtbs (PrezentacjaGraficzna feature, Transaction tr)
            : this(new DeDataFixed_PG(feature, "OTBS"), new HatchByPGCreator(feature, tr))
        {
        }

        protected override void initDecorators()
        {
            base.initDecorators();
        }

        /// <summary>
        /// Overridden as a writable auto-property so the constructor can store OTBS in it.
        /// </summary>
        protected override string SymbolName { get; set; }
        public void SetDirection(Point3d p0, Point3d p1)
        {
            stairsData.SetDirection(p0, p1);
        }
        /// <summary>
        /// Uses the first two coordinates of the shape: those of a LineString, of the first segment
        /// of a Curve, or of a Polygon. Any other geometry type leaves the direction unset. Each
        /// case needs at least two coordinates, otherwise the indexing throws. Example: a
        /// LineString (0,0),(0,3),(2,3) gives a direction from (0,0) to (0,3).
        /// </summary>
        internal void SetDirection(GeometryBase geometria)
        {
            switch (geometria)
            {
                case LineString LS:
                    SetDirection(LS);
                    break;
                case Curve c:
                    SetDirection(c);
                    break;
                case Polygon poly:
                    SetDirection(poly.Coordinates[0], poly.Coordinates[1]);
                    break;
            }
        }

        internal void SetDirection(LineString LS)
        {
            SetDirection(LS.Coords[0], LS.Coords[1]);
        }
        internal void SetDirection(Curve c)
        {
            SetDirection(c.Segments[0].Coordinates[0], c.Segments[0].Coordinates[1]);
        }
        /// <summary>
        /// Converts both coordinates to Point3d with CoordinatesUnificator.Get, then hands them to
        /// the Point3d overload, which passes them on to stairsData.
        /// </summary>
        internal void SetDirection(Coordinate sp, Coordinate ep)
        {
            SetDirection(
                RenneVio.services.CRC.CoordinatesUnificator.Get(sp),
                RenneVio.services.CRC.CoordinatesUnificator.Get(ep));           
        }
    }
    /// <summary>
    /// Drawer for OTBS features. Its format is created once and cached, and it also exposes the
    /// stairs data store.
    /// </summary>
    internal class OTBS_drawer : OTBx_Linear_drawer_OTZwB, IDataStore, IStairs_drawer
    {
        private Decorator _format;
        private PrezentacjaGraficzna pg;

        /// <summary>
        /// Built on first access and then kept. If PGFound has already supplied a presentation, the
        /// hatch comes from HatchByPGCreator; otherwise DeOtbs falls back to ANSI31. PGFound must
        /// therefore run before the first read of format or DataStore, or the cached decorator
        /// ignores the presentation.
        /// </summary>
        protected override Decorator format
        {
            get
            {
                if (_format == null)
                    _format = pg==null? new DeOtbs(ot_OTZWB):new DeOtbs(ot_OTZWB, new HatchByPGCreator(pg, Tr));
                return _format;
            }
        }

        public OTBS_drawer(OT_ObiektTrwaleZwiazanyZBudynkami feature, Transaction tr) : base(feature, tr)
        {
        }

        /// <summary>
        /// Reading this creates the format if needed. The cast holds because format is always a
        /// DeOtbs, which derives from DeStairs.
        /// </summary>
        public ObjectId DataStore { get => (format as DeStairs).DataStore; }

        /// <summary>
        /// Only stores the presentation; it takes effect when format is first built.
        /// </summary>
        public override void PGFound(PrezentacjaGraficzna pg)
        {
            this.pg = pg;
        }
    }
    internal class OTBS_PG_drawer : OTZwx_PG_drawer
    {
        private DeOtbs otbs;

        public OTBS_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder = null)
            :base(feature, tr, "OTBS", refFinder)
        {
        }
        
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        /// <summary>
        /// Builds a new DeOtbs from the presentation on every call and keeps it in otbs so
        /// OnDrawComplete can read its block.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom)
        {
            otbs = new DeOtbs(prezentacja, Tr);
            otbs.DecorationComplete += OnDrawComplete;
            return otbs;
        }
        /// <summary>
        /// After decoration, Drawn holds only the ObjectId of the block reference from
        /// otbs.asBlock, replacing whatever was collected before.
        /// </summary>
        protected void OnDrawComplete(object sender, EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(otbs.asBlock.Reference.ObjectId);
        }
    }

    //Obrys wewnętrzny Otbt, _ZB_ widok z góry
    internal class DeOtbt : Decorators.Decorators
    {
        /// <summary>
        /// Data saved when the block decoration completes; set once by the constructor.
        /// </summary>
        public DeData data;
        public DeOtbt()
            : this(new DeDataOTZwB(OT_RodzajObiektuZwiazanegoZBudynkiem.taras, "OTBT"))
        {

        }

        public DeOtbt(DeData d)
        {
            data = d;
        }
        public DeOtbt(OT_ObiektTrwaleZwiazanyZBudynkami feature)
            : this(new DeDataFixedOTBx_ZwB(feature, "OTBT"))
        {

        }
        public DeOtbt(PrezentacjaGraficzna feature)
            : this(new DeDataFixed_PG(feature, "OTBT"))
        {

        }
        public DeItemsJoinAsBlock asBlock { get; set; }

        /// <summary>
        /// Clears and rebuilds the decorator list on every call, so decorators from an earlier
        /// Decorate are not kept. The list gets an exterior DePoligon and a DeInternalPoligon, both
        /// 0.18 mm with BDOT500 colour, and last a DeItemsJoinAsBlock on layer RenneVio_OTBT that
        /// is given this container. When the block completes, data.Save stores the data and
        /// replaceDrawn narrows Drawn to the block reference.
        /// </summary>
        protected virtual void initDecorators()
        {
            _decorators.Clear();
            DePoligon exterior = new DePoligon(LineWeight.LineWeight018, "OTBT");
            exterior.Add(new DeBDOT500Color());
            DeInternalPoligon internalPath = new DeInternalPoligon(1.0, LineWeight.LineWeight018, "OTBT");
            internalPath.Add(new DeBDOT500Color());
            Add(exterior);
            Add(internalPath);
            asBlock = new DeItemsJoinAsBlock(this, "OTBT");
            asBlock.Add(new DeLayer("RenneVio_OTBT"));
            Add(asBlock);
            asBlock.DecorationComplete += new EventHandler<EntityEventArgs>(data.Save);
            asBlock.DecorationComplete += replaceDrawn;
        }

        /// <summary>
        /// initDecorators must run first so the list and asBlock exist before the base class goes
        /// through the decorators.
        /// </summary>
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            return base.Decorate(entity, ref tr);
        }
        /// <summary>
        /// Leaves Drawn with just the block reference, so callers see one block instead of the
        /// separate outlines.
        /// </summary>
        private void replaceDrawn(object sender, EventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(asBlock.Reference.ObjectId);
        }

    }
    internal class OTBT_drawer : OTBx_Linear_drawer_OTZwB
    {
        public OTBT_drawer (OT_ObiektTrwaleZwiazanyZBudynkami feature, Transaction tr) : base(feature, tr) { }
        /// <summary>
        /// A new DeOtbt is created on every read of format, unlike OTBS_drawer, which caches its
        /// format.
        /// </summary>
        protected override Decorator format
        {
            get
            {
                return new DeOtbt(bn as OT_ObiektTrwaleZwiazanyZBudynkami);
            }
        }
    }
    internal class OTBT_PG_drawer : OTZwx_PG_drawer
    {
        private DeOtbt otbt;

        public OTBT_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder = null)
            :base(feature, tr, "OTBT", refFinder)
        {
        }
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        /// <summary>
        /// Builds a new DeOtbt per call and remembers it so OnDrawComplete can reach its block.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom)
        {
            otbt = new DeOtbt(bn as PrezentacjaGraficzna);
            otbt.DecorationComplete += OnDrawComplete;
            return otbt;
        }
        /// <summary>
        /// Same narrowing as DeOtbt.replaceDrawn, applied to this drawer's own Drawn list.
        /// </summary>
        void OnDrawComplete(object sender, EventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(otbt.asBlock.Reference.ObjectId);
        }
    }

    /// <summary>
    /// Works like DeOtbt, except that the internal outline uses the OTBW_1 name with the line-type
    /// path, and the decorated entity is added as a DeContainer.
    /// </summary>
    internal class DeOtbw : Decorators.Decorators
    {
        /// <summary>
        /// Line-type path kept for the internal outline, which initDecorators rebuilds on each
        /// Decorate.
        /// </summary>
        private readonly string linpath;

        public DeItemsJoinAsBlock asBlock;
        public DeData data;

        public DeOtbw(string linpath)
            : this(linpath, new DeDataOTZwB(OT_RodzajObiektuZwiazanegoZBudynkiem.werandaGanek, "OTBW"))
        {
        }
        public DeOtbw(string linpath, DeData data)
        {
            this.linpath = linpath;
            this.data = data;
        }
        public DeOtbw(string linpath, OT_ObiektTrwaleZwiazanyZBudynkami feature) : this(linpath, new DeDataFixedOTBx_ZwB(feature, "OTBW"))
        {
        }
        public DeOtbw(string linpath, PrezentacjaGraficzna feature) : this(linpath, new DeDataFixed_PG(feature, "OTBW"))
        {
        }

        /// <summary>
        /// The DeContainer for the entity is added after initDecorators, because initDecorators
        /// clears the list; this puts it after the block decorator.
        /// </summary>
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            _decorators.Add(new DeContainer(entity.ObjectId));
            return base.Decorate(entity, ref tr);
        }

        /// <summary>
        /// There is no replaceDrawn here; OTBW_PG_drawer narrows Drawn to the block in its own
        /// OnDrawComplete.
        /// </summary>
        protected virtual void initDecorators()
        {
            _decorators.Clear();
            DePoligon exterior = new DePoligon(LineWeight.LineWeight018, "OTBW");
            exterior.Add(new DeBDOT500Color());

            DeInternalPoligon internalPath = new DeInternalPoligon(1.0, "OTBW_1", linpath, LineWeight.LineWeight018);
            internalPath.Add(new DeBDOT500Color());
            Add(exterior);
            Add(internalPath);
            asBlock = new DeItemsJoinAsBlock(this, "OTBW");
            asBlock.Add(new DeLayer("RenneVio_OTBW"));
            Add(asBlock);
            // Assignment rather than +=, so data.Save becomes the only completion handler on this
            // freshly created block.
            asBlock.DecorationComplete = data.Save;
        }
    }
    internal class OTBW_drawer : OTBx_Linear_drawer_OTZwB
    {
        public OTBW_drawer (OT_ObiektTrwaleZwiazanyZBudynkami feature, Transaction tr) : base(feature, tr) { }
        protected override Decorator format
        {
            get
            {
                return new DeOtbw(PlugInApplication.Appdata.LinetypesPath, bn as OT_ObiektTrwaleZwiazanyZBudynkami);
            }
        }
    }
    internal class OTBW_PG_drawer : OTZwx_PG_drawer
    {
        private DeOtbw otbw;

        public OTBW_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder = null)
            :base(feature, tr, "OTBW", refFinder)
        {
        }
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        /// <summary>
        /// A new DeOtbw per call, stored so OnDrawComplete can read its asBlock.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom)
        {
            otbw = new DeOtbw(PlugInApplication.Appdata.LinetypesPath, prezentacja);
            otbw.DecorationComplete += OnDrawComplete;
            return otbw;
        }
        protected void OnDrawComplete(object sender, EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(otbw.asBlock.Reference.ObjectId);
        }
    }

    /// <summary>
    /// Block outline for OTBY; the type of its data decides whether SetLevel can write storey
    /// numbers.
    /// </summary>
    class DeOtby : DeBDOT500Poligon
    {
        public DeOtby()
            :this(new DeDataOTBuB(OT_RodzajBloku.inny, "OTBY"))
        {

        }
        public DeOtby(DeData data) : base (LineWeight.LineWeight018, "OTBY", data) { }
        public DeOtby(OT_BlokBudynku feature) : this(new DeDataFixedOTBx(feature, "OTBY")) { }
        public DeOtby(PrezentacjaGraficzna feature) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTBY")) { }
        /// <summary>
        /// Positive levels go to numerNajwyzszejKondygnacji, while zero and negative levels go to
        /// numerNajnizszejKondygnacji. For example, SetLevel(3) sets the highest to 3, and
        /// SetLevel(0) or SetLevel(-1) sets the lowest. data must be a DeDataOTBuB, as the
        /// parameterless constructor supplies; with any other type the as-cast yields null and the
        /// assignment throws NullReferenceException.
        /// </summary>
        internal void SetLevel(int level)
        {
            if (level > 0)            
                (data as DeDataOTBuB).numerNajwyzszejKondygnacji = level;
            else
                (data as DeDataOTBuB).numerNajnizszejKondygnacji = level;
            
        }
    }

    /// <summary>
    /// Label decorator for OTBY. The constructors that take a Transaction keep it in tr, and the
    /// one without data uses DeNullDataLabel.
    /// </summary>
    internal class DeOtby_Etykieta : DeBDOT500Description
    {
        public DeOtby_Etykieta (TextProvider txt)
            :base(2.0, txt, new DeDataLabel_OT ("OTBY"), "OTBY")
        {
            
        }
        /// <summary>
        /// Fixed label data built from the presentation takes the place of the default
        /// DeDataLabel_OT.
        /// </summary>
        public DeOtby_Etykieta (TextProvider text, 
            PrezentacjaGraficzna feature, Transaction tr) 
            : this( text, new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTBY"), tr)
        {           
        }
        public DeOtby_Etykieta(TextProvider text,
            DeDataLabel data, Transaction tr) : base(2.0, text, data, "OTBY")
        {
            this.tr = tr;
        }
        public DeOtby_Etykieta(TextProvider text, Transaction tr) : this(text, new DeNullDataLabel(), tr) { }        
    }
    internal class OTBY_drawer : OTBx_Linear_drawer
    {
        public OTBY_drawer (OT_BlokBudynku feature, Transaction tr) : base(feature, tr) { }
        protected override Decorator format
        {
            get
            {
                return new DeOtby(bn as OT_BlokBudynku);
            }
        }
    }

    internal class OTBY_PG_drawer : OTBx_PG_drawer
    {
        public OTBY_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, global::BDOT500.Services.FeatureDataProvider refFinder)
            :base(feature, tr, "OTBY", refFinder)
        {
        }

        /// <summary>
        /// Builds a new FixedText from blok.numerNajnizszejKondygnacji on each read, so the label
        /// shows the lowest storey number current at that moment.
        /// </summary>
        private TextProvider content
        {
            get
            {
                return new FixedText(blok.numerNajnizszejKondygnacji.ToString());
            }
        }

        /// <summary>
        /// Reads content twice, once for the constructor and once for Content, so the label gets
        /// two equal FixedText objects. Position, justification and rotation are taken from the
        /// Etykieta.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return new DeOtby_Etykieta(content, Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content,
            };
        }

        /// <summary>
        /// Ignores geom; the outline always comes from the presentation.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtby(prezentacja);
        }
    }
}
