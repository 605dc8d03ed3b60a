/*
 * Maps each communication kind code from OTKJ to OTKT to a decorator and two drawers. An
 * OTKx_Linear_drawer builds the decorator from the feature through its format property. An
 * OTKx_PG_drawer builds it from a PrezentacjaGraficzna through formatof, and may add labels
 * through createSubDrawer and content. Most kinds are polygons that differ only in lineweight,
 * symbol code and default data kind. OTKL and OTKS build blocks, and their presentation drawers
 * handle DecorationComplete to replace the Drawn list with the block reference. Among the
 * presentation drawers here, only OTKJ, OTKN and OTKR create labels.
 */
using BDOT500.DataModel;
using BDOT500.Services;
using RenneVio.services;
using RenneVio.services.CRC;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Colors;
using BDOT500.DataModel.Geometry;
using Curve = BDOT500.DataModel.Geometry.Curve;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Linear drawer for OTKJ; format builds a new DeOtkj on every read, from the feature cast out
    /// of bn.
    /// </summary>
    class OTKJ_drawer : OTKx_Linear_drawer
    {
        public OTKJ_drawer(OT_Komunikacja feature, Transaction tr) : base(feature, tr) { }

        protected override Decorator format => 
            new DeOtkj(PlugInApplication.Appdata.LinetypesPath,bn as OT_Komunikacja);
    }

    class OTKJ_PG_drawer : OTKx_PG_drawer
    {
        public OTKJ_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) 
            : base(feature, tr, "OTKJ", refFinder)
        { }

        protected override TextProvider content => new FixedText(komunikacja?.rodzajNawierzchni.NaZnak() ?? "");

        /// <summary>
        /// Unlike the OTKN and OTKR labels, the OTKJ label receives prezentacja itself rather than
        /// a null data label.
        /// </summary>
        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => new DeOtkj_Description(prezentacja, Tr)
        {
            Position = Position(etykieta),
            Justification = new JustificationProvider(etykieta.justyfikacja),
            Rotation = new RotationProvider(etykieta.katObrotu),
            Content = content,
        };

        protected override Decorator formatof(GeometryBase geom) => new DeOtkj(PlugInApplication.Appdata.LinetypesPath, prezentacja);
    }

    /// <summary>
    /// Polygon at 0.25 lineweight; every constructor ends in the DeData one, with kraweznik as the
    /// default kind.
    /// </summary>
    internal class DeOtkk : DeBDOT500Poligon
    {
        public DeOtkk() : this(new DeDataOTKom(OT_RodzajKomunikacja.kraweznik, "OTKK")) { }

        public DeOtkk(OT_Komunikacja feature) :
            this(new DeDataFixedOTKom(feature, "OTKK")) 
        { }

        public DeOtkk(PrezentacjaGraficzna feature) : this(new DeDataFixed_PG(feature, "OTKK")) { }

        public DeOtkk(DeData data) : base(LineWeight.LineWeight025, "OTKK", data) { }

    }
    class OTKK_drawer : OTKx_Linear_drawer
    {
        public OTKK_drawer(OT_Komunikacja feature, Transaction tr) : base(feature, tr) { }

        /// <summary>
        /// The OTKK decorator takes no linetype path, unlike OTKJ and OTKU.
        /// </summary>
        protected override Decorator format => new DeOtkk(bn as OT_Komunikacja);

    }

    class OTKK_PG_drawer : OTKx_PG_drawer
    {
        public OTKK_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "OTKK", refFinder)
        { }

        /// <summary>
        /// OTKK presentations get geometry only: no label text and no label drawer.
        /// </summary>
        protected override TextProvider content => null;

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        protected override Decorator formatof(GeometryBase geom) => new DeOtkk(prezentacja);
    }

    /// <summary>
    /// Culvert (OTKL) decorator. The entity becomes a fence linetype built from symbol parts and is
    /// then wrapped in a block on layer RenneVio_OTKL; attribute data is saved once that block is
    /// complete.
    /// </summary>
    class DeOtkl : Decorators.Decorators
    {
        /// <summary>
        /// Block wrapper that is recreated on each Decorate; OTKL_PG_drawer reads its Reference
        /// once decoration completes.
        /// </summary>
        public DeItemsJoinAsBlock asBlock;
        /// <summary>
        /// Attribute data, saved by its Save handler when asBlock raises DecorationComplete.
        /// </summary>
        DeData data;
        string _ltPath;

        public DeOtkl(string linetypeItemsPath) :
            this(linetypeItemsPath, new DeDataOTKom(OT_RodzajKomunikacja.kolejLinowa, "OTKL")) 
        { }

        public DeOtkl(string linetypeItemsPath, DeData data)
        {
            this.data = data;
            _ltPath = linetypeItemsPath;
        }

        public DeOtkl(string linetypeItemsPath, OT_Komunikacja feature) :
            this(linetypeItemsPath, new DeDataFixedOTKom(feature, "OTKL")) 
        { }
        public DeOtkl(string linetypeItemsPath, PrezentacjaGraficzna pg) :
            this(linetypeItemsPath, new DeDataFixed_PG(pg, "OTKL")) 
        { }

        /// <summary>
        /// Rebuilds the chain from scratch, so reusing the instance does not stack decorators. The
        /// order is lineweight, color, fence symbols, axis marker, linetype generation, then the
        /// block step that puts the result on layer RenneVio_OTKL. Because asBlock is new on each
        /// call, data.Save is hooked to one block per decoration.
        /// </summary>
        protected virtual void initDecorators()
        {
            _decorators.Clear();
            Add(new DeLineWeight(LineWeight.LineWeight018));
            Add(new DeBDOT500Color());
            Add(new DeOtklFence(_ltPath));
            Add(new DeBDOT500AxisMarker());
            Add(new DeLinetypeGeneration());
            asBlock = new DeItemsJoinAsBlock(this, "OTKL");
            asBlock.Add(new DeLayer("RenneVio_OTKL"));
            Add(asBlock);
            asBlock.DecorationComplete += data.Save;
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            // Added after initDecorators, because initDecorators clears _decorators and would
            // otherwise drop the entity's container.
            _decorators.Add(new DeContainer(entity.ObjectId));
            return base.Decorate(entity, ref tr);
        }
    }

    class DeOtklFence : DeFence 
    {
        public DeOtklFence(string linetypeItemsPath) : base(linetypeItemsPath, 3.20) { }
        protected override string SymbolTemplate => "OTKL";
    }
    class OTKL_drawer : OTKx_Linear_drawer
    {
        public OTKL_drawer(OT_Komunikacja feature, Transaction tr) : base(feature, tr) { }
        /// <summary>
        /// OTKL uses the parts-templates path instead of LinetypesPath, since DeOtklFence builds
        /// the line from OTKL symbol parts.
        /// </summary>
        protected override Decorator format => new DeOtkl(PlugInApplication.Appdata.LinetypesPartsTemplates, bn as OT_Komunikacja);
    }
    class OTKL_PG_drawer : OTKx_PG_drawer
    {
        /// <summary>
        /// The decorator most recently built by formatof; OnDrawComplete reads its block reference.
        /// </summary>
        DeOtkl otkl;

        public OTKL_PG_drawer(PrezentacjaGraficzna pg, Transaction tr, FeatureDataProvider refFinder = null) : base(pg, tr, "OTKL", refFinder)
        { }

        protected override TextProvider content => null;

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => null;


        /// <summary>
        /// Each call makes a new DeOtkl and subscribes OnDrawComplete to it, then stores it in otkl
        /// for the handler to read.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom)
        {
            otkl = new DeOtkl(PlugInApplication.Appdata.LinetypesPartsTemplates, prezentacja);
            otkl.DecorationComplete += OnDrawComplete;
            return otkl;
        }

        /// <summary>
        /// Discards whatever Drawn holds and keeps only the block reference id, so the drawer's
        /// result is the single OTKL block rather than the pieces inside it.
        /// </summary>
        protected void OnDrawComplete(object sender, EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(otkl.asBlock.Reference.ObjectId);
        }
    }

    class DeOtkm : DeBDOT500Poligon
    {
        /// <summary>
        /// Polygon at 0.35 lineweight; the default data kind is most.
        /// </summary>
        public DeOtkm() : this(new DeDataOTKom(OT_RodzajKomunikacja.most, "OTKM")) { }

        public DeOtkm(DeData data) : base(LineWeight.LineWeight035, "OTKM", data) { }
        public DeOtkm(OT_Komunikacja feature) : 
            this(new DeDataFixedOTKom(feature, "OTKM")) 
        { }

        /// <summary>
        /// Uses DeDataFixed_OT_PrezentacjaGraficzna here, where the other polygons in this file use
        /// DeDataFixed_PG.
        /// </summary>
        public DeOtkm(PrezentacjaGraficzna feature) : 
            this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTKM")) { }
    }
    class OTKM_drawer : OTKx_Linear_drawer
    {
        public OTKM_drawer(OT_Komunikacja feature, Transaction tr) : base(feature, tr) { }

        protected override Decorator format => new DeOtkm(bn as OT_Komunikacja);
    }
    class OTKM_PG_drawer : OTKx_PG_drawer
    {
        public OTKM_PG_drawer(PrezentacjaGraficzna pg, Transaction tr, FeatureDataProvider refFinder = null) : base(pg, tr, "OTKM", refFinder)
        { }

        protected override TextProvider content => null;

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        protected override Decorator formatof(GeometryBase geom) => new DeOtkm(prezentacja);
    }

    internal class DeOtkn : DeBDOT500Poligon
    {
        public DeOtkn() : this(new DeDataOTKom(OT_RodzajKomunikacja.peron, "OTKN")) { }
        /// <summary>
        /// Polygon at 0.18 lineweight; the default data kind is peron.
        /// </summary>
        public DeOtkn(DeData data) : base(LineWeight.LineWeight018, "OTKN", data) { }
        public DeOtkn(OT_Komunikacja feature) :
            this(new DeDataFixedOTKom(feature, "OTKN"))
        { }
        public DeOtkn(PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "OTKN")) { }

    }
    class DeOtkn_Description : DeBDOT500Description
    {
        public DeOtkn_Description(TextProvider txt) : this(txt, new DeDataLabel_OT("OTKN")) { }

        public DeOtkn_Description(TextProvider txt, DeDataLabel data) :
            base(1.5, txt, data, "OTKN")
        {
        }
        public DeOtkn_Description(PrezentacjaGraficzna feature, Transaction tr) :
            this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTKN"), tr)
        { }

        /// <summary>
        /// Starts with empty text; OTKN_PG_drawer then sets Content to "per".
        /// </summary>
        public DeOtkn_Description(DeDataLabel data, Transaction tr) :
            this(new FixedText(""), data)
        {
            this.tr = tr;
        }

        public DeOtkn_Description(Transaction tr) :
            this(new DeNullDataLabel(), tr)
        { }
    }
    class OTKN_drawer : OTKx_Linear_drawer
    {
        public OTKN_drawer(OT_Komunikacja feature, Transaction tr) : base(feature, tr) { }

        protected override Decorator format => new DeOtkn(bn as OT_Komunikacja);
    }
    class OTKN_PG_drawer : OTKx_PG_drawer
    {
        public OTKN_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) : base(feature, tr, "OTKN", refFinder)
        { }

        /// <summary>
        /// Every OTKN label reads "per", whatever the feature holds.
        /// </summary>
        protected override TextProvider content => new FixedText("per");

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => 
            new DeOtkn_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content
            };

        protected override Decorator formatof(GeometryBase geom) => new DeOtkn(prezentacja);
    }

    internal class DeOtkr : DeBDOT500Poligon
    {
        public DeOtkr() : this(new DeDataOTKom(OT_RodzajKomunikacja.rowPrzydrozny, "OTKR")) { }

        public DeOtkr(DeData data) : base(LineWeight.LineWeight018, "OTKR", data) { }
        public DeOtkr(OT_Komunikacja feature) :
            this(new DeDataFixedOTKom(feature, "OTKR")) 
        { }
        public DeOtkr(PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "OTKR")) { }
    }

    /// <summary>
    /// Double-line variant that takes no arguments and always uses editable rowPrzydrozny data.
    /// </summary>
    internal class DeOtkrDouble : DeBDOT500DoubleLine
    {
        public DeOtkrDouble() : base(LineWeight.LineWeight018, 1, "OTKR", new DeDataOTKom(OT_RodzajKomunikacja.rowPrzydrozny, "OTKR"))
        {
        }
    }


    class DeOtkr_Description : DeBDOT500Description
    {
        public DeOtkr_Description() : this(new DeDataLabel_OT("OTKR")) { }

        /// <summary>
        /// The text "w." is centered on the insertion point through the MiddleCenter attachment;
        /// every other constructor routes here, so all OTKR labels get that attachment.
        /// </summary>
        public DeOtkr_Description(DeDataLabel data) : base(1.5, new FixedText("w."), data, "OTKR")
        {
            Add(new DeTextAttachement(AttachmentPoint.MiddleCenter));
        }
        public DeOtkr_Description(PrezentacjaGraficzna feature, Transaction tr) :
            this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTKR"), tr)
        { }

        public DeOtkr_Description(DeDataLabel data, Transaction tr) :
            this(data)
        {
            this.tr = tr;
        }

        public DeOtkr_Description(Transaction tr) :
            this(new DeNullDataLabel(), tr)
        { }
    }

    class OTKR_drawer : OTKx_Linear_drawer
    {
        public OTKR_drawer(OT_Komunikacja feature, Transaction tr) : base(feature, tr) { }

        protected override Decorator format => new DeOtkr(bn as OT_Komunikacja);

    }
    class OTKR_PG_drawer : OTKx_PG_drawer
    {
        DeOtkr otkr;

        public OTKR_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "OTKR", refFinder)
        { }

        /// <summary>
        /// Matches the description's default "w.", so the label text is the same whether or not
        /// Content is set.
        /// </summary>
        protected override TextProvider content => new FixedText("w.");

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) => 
            new DeOtkr_Description(Tr)
            {
                Position = Position(etykieta),
                Justification = new JustificationProvider(etykieta.justyfikacja),
                Rotation = new RotationProvider(etykieta.katObrotu),
                Content = content,
            };

        protected override Decorator formatof(GeometryBase geom)
        {
            otkr = new DeOtkr(prezentacja);
            return otkr;
        }
    }

    /// <summary>
    /// Stairs (OTKS) decorator. The hatch comes from the creator given (by default the ANSI31
    /// pattern), and the stair direction comes from the first segment of the direction polyline,
    /// or of the feature's own geometry when there is no such polyline.
    /// </summary>
    class DeOtks : DeStairs
    {
        /// <summary>
        /// Default stairs: editable schodyWCiaguKomunikacyjnym data hatched with ANSI31, and no
        /// direction set.
        /// </summary>
        public DeOtks() : this(
            new DeDataOTKom(OT_RodzajKomunikacja.schodyWCiaguKomunikacyjnym,"OTKS"),
            new HatchByPattern("ANSI31"))
        { }
        /// <summary>
        /// All constructors pass through here, which fixes the color decorator and the symbol name
        /// OTKS.
        /// </summary>
        public DeOtks(DeData data, IHatchCreator hc) : base(data, new DeBDOT500Color(), hc)
        {
            SymbolName = "OTKS";
        }

        /// <summary>
        /// The direction comes from poliliniaKierunkowa when present, otherwise from geometria.
        /// </summary>
        public DeOtks(OT_Komunikacja feature, IHatchCreator h) :
            this(new DeDataFixedOTKS(feature, "OTKS"), h)
        {
            if (feature.poliliniaKierunkowa != null) { SetDirection(feature.poliliniaKierunkowa); }
            else { SetDirection(feature.geometria); }
        }
        public DeOtks(OT_Komunikacja feature) :
            this(feature, new HatchByPattern("ANSI31"))
        {}

        /// <summary>
        /// The hatch is taken from the presentation through HatchByPGCreator; no direction is set
        /// on this path.
        /// </summary>
        public DeOtks(PrezentacjaGraficzna feature, Transaction tr) :
            this(new DeDataFixed_PG(feature, "OTKS"), new HatchByPGCreator(feature,tr))
        {
        }

        /// <summary>
        /// Same order as DeOtkl: initDecorators clears the chain first, so the container is
        /// appended after it.
        /// </summary>
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            _decorators.Add(new DeContainer(entity.ObjectId));
            return base.Decorate(entity, ref tr);
        }
        protected override string SymbolName { get; set; }

        internal void SetDirection(Point3d p0, Point3d p1) => stairsData.SetDirection(p0, p1);

        /// <summary>
        /// Curve here is the BDOT500 geometry type through the using alias. Any geometry that is
        /// neither LineString nor Curve leaves the direction unchanged.
        /// </summary>
        internal void SetDirection(GeometryBase geometria)
        {
            switch (geometria)
            {
                case LineString l:
                    SetDirection(l);break;
                case Curve c:
                    SetDirection(c);break;
                default: break;
            }
        }
        /// <summary>
        /// Uses only the first two vertices, so ls needs at least two coordinates, and later
        /// vertices do not affect the direction. Each point passes through
        /// CoordinatesUnificator.Get first.
        /// </summary>
        internal void SetDirection(LineString ls)
        {
            var p0 = CoordinatesUnificator.Get(ls.Coords[0]);
            var p1 = CoordinatesUnificator.Get(ls.Coords[1]);

            SetDirection(p0, p1);
        }
        /// <summary>
        /// Uses the first two coordinates of the first segment; a curve with no segments leaves the
        /// direction unchanged.
        /// </summary>
        internal void SetDirection(Curve c)
        {
            if (c.Segments.Count > 0)
            {
                var p0 = CoordinatesUnificator.Get(c.Segments[0].Coordinates[0]);
                var p1 = CoordinatesUnificator.Get(c.Segments[0].Coordinates[1]);
                SetDirection(p0 , p1);
            }
        }
    }
    /// <summary>
    /// Linear stairs drawer that also exposes the decorator's DataStore. It caches one DeOtks, so
    /// DataStore and the drawing refer to the same instance.
    /// </summary>
    class OTKS_drawer : OTKx_Linear_drawer, IDataStore, IStairs_drawer
    {
        Decorator _format;
        PrezentacjaGraficzna pg;
        public OTKS_drawer(OT_Komunikacja feature, Transaction tr) : base(feature, tr) { }

        /// <summary>
        /// Built once, on first read. If PGFound ran earlier, the hatch comes from that
        /// presentation; otherwise it is ANSI31. A later PGFound does not change the cached
        /// decorator.
        /// </summary>
        protected override Decorator format {
            get {
                if(_format == null)
                {
                    _format = pg == null ? new DeOtks(komunikacja) : new DeOtks(komunikacja, new HatchByPGCreator(pg, Tr));
                }                
                return _format; }
        }

        /// <summary>
        /// Reading this creates the decorator if it does not exist yet, which fixes the hatch
        /// choice at that moment.
        /// </summary>
        public ObjectId DataStore => (format as DeStairs).DataStore;

        /// <summary>
        /// Takes effect only if called before format or DataStore is first read.
        /// </summary>
        public override void PGFound(PrezentacjaGraficzna pg)
        {
            this.pg = pg;
        }
    }

    class OTKS_PG_drawer : OTKx_PG_drawer
    {
        DeOtks otks;
        public OTKS_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) : base(feature, tr, "OTKS", refFinder)
        { }

        protected override TextProvider content => null;

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        /// <summary>
        /// A new DeOtks on each call, with OnDrawComplete subscribed; the field keeps it so the
        /// handler can reach its block.
        /// </summary>
        protected override Decorator formatof(GeometryBase geom)
        {
            otks = new DeOtks(prezentacja, Tr);
            otks.DecorationComplete += OnDrawComplete;
            return otks;
        }

        /// <summary>
        /// Leaves Drawn holding only the stairs block reference.
        /// </summary>
        protected void OnDrawComplete(object sender, EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(otks.asBlock.Reference.ObjectId);
        }
    }

    /// <summary>
    /// Polygon at 0.35 lineweight; the default data kind is tor.
    /// </summary>
    class DeOtkt : DeBDOT500Poligon
    {
        public DeOtkt() : this(new DeDataOTKom(OT_RodzajKomunikacja.tor, "OTKT")) { }
        public DeOtkt(DeData data) : base(LineWeight.LineWeight035, "OTKT", data) { }
        public DeOtkt(OT_Komunikacja feature) :
            this(new DeDataFixedOTKom(feature, "OTKT")) 
        { }
        public DeOtkt(PrezentacjaGraficzna pg) : this(new DeDataFixed_PG(pg, "OTKT")) { }


    }
    class OTKT_drawer : OTKx_Linear_drawer
    {
        public OTKT_drawer(OT_Komunikacja feature, Transaction tr) : base(feature, tr) { }

        protected override Decorator format => new DeOtkt(bn as OT_Komunikacja);
    }
    /// <summary>
    /// Presentation drawer for OTKT with no labels: content and createSubDrawer both return null,
    /// and formatof builds a fresh DeOtkt on each call.
    /// </summary>
    class OTKT_PG_drawer : OTKx_PG_drawer
    {
        public OTKT_PG_drawer(PrezentacjaGraficzna pg, Transaction tr, FeatureDataProvider refFinder = null) : base(pg, tr, "OTKT", refFinder)
        { }

        protected override TextProvider content => null;

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        protected override Decorator formatof(GeometryBase geom)
        {
            return new DeOtkt(prezentacja);
        }
    }
}
