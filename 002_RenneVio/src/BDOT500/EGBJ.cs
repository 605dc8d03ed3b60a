/*
 * Draws EGBJ objects with the DeStairs decorator, an EGIB colour and a hatch. The hatch is ANSI31
 * by default or is built from a PrezentacjaGraficzna. When a feature has poliliniaKierunkowa, its
 * first segment sets the direction. EGBJ_drawer caches its decorator so DataStore reads the same
 * DeStairs that drew the feature. PGFound must run before format is first read, or the PG hatch is
 * not used. EGBJ_PG_drawer, like the EGBI one, creates no label and reports only the block
 * reference.
 */
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

using BDOT500.Services;
using RenneVio.services.CRC;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{

    class DeEgbj : DeStairs
    {
        public DeEgbj() : this(new DeDataEGBJ(), new HatchByPattern("ANSI31"))
        { }

        public DeEgbj(DeData data, IHatchCreator h) : 
            base(data, new DeEGIBColor(), h)
        {
            SymbolName = "EGBJ";
        }

        public DeEgbj(EGB_ObiektTrwaleZwiazanyZBudynkiem otz, IHatchCreator h) : 
            this(new DeDataFixedEG_ObiektZwiazany(otz, "EGBJ"), h)
        {
            if (otz.poliliniaKierunkowa != null)
            {
                SetDirection(otz.poliliniaKierunkowa);
            }
        }

        public DeEgbj(EGB_ObiektTrwaleZwiazanyZBudynkiem otz) :
            this(otz, new HatchByPattern("ANSI31"))
        {}

        public DeEgbj(PrezentacjaGraficzna feature, Transaction tr) :
            this(new DeDataFixed_EGB_PrezentacjaGraficzna(feature, "EGBJ"), new HatchByPGCreator(feature, tr))
        { }

        internal void SetDirection(Point3d p0, Point3d p1)
        {
            stairsData.SetDirection(p0, p1);
        }
        internal void SetDirection(GeometryBase geometria)
        {
            // Expects geometria to be a Curve with at least one segment. Only the first two
            // coordinates of segment 0 are used, converted through CoordinatesUnificator, so a
            // longer polyline contributes only its first segment.
            var ls = (geometria as global::BDOT500.DataModel.Geometry.Curve).Segments[0];
            SetDirection(CoordinatesUnificator.Get(ls.Coordinates[0]), CoordinatesUnificator.Get(ls.Coordinates[1]));
        }

        protected override string SymbolName
        {
            get;
            set;
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            _decorators.Add(new DeContainer(entity.ObjectId));
            return base.Decorate(entity, ref tr);
        }
    }

    class DeDataEGBJ : DeDataEG_ObiektZwiazany
    {
        public DeDataEGBJ() : base("EGBJ") {  }
    }

    class EGBJ_drawer : EGB_ObiektyZwiazane_drawer, IDataStore, IStairs_drawer
    {
        public EGBJ_drawer(EGB_ObiektTrwaleZwiazanyZBudynkiem feature, Transaction tr) :
            base(feature, tr)
        { }

        Decorator _format;
        protected override Decorator format
        {
            get
            {
                // The decorator is built once and cached, so DataStore and drawing share a single
                // DeStairs instance.
                if (_format == null)
                {
                    // The choice is fixed at the first read. If PGFound has not yet supplied pg,
                    // the default ANSI31 hatch is kept for good.
                    _format = pg == null ? new DeEgbj(OTZ) : new DeEgbj(OTZ, new HatchByPGCreator(pg, Tr));
                }

                return _format;
            }
        }

        PrezentacjaGraficzna pg;
        public ObjectId DataStore
        {
            get
            {
                // The cast is valid because format is a DeStairs in both DeEgbj branches.
                return (format as DeStairs).DataStore;
            }
        }

        public override void PGFound(PrezentacjaGraficzna pg)
        {
            this.pg = pg;
        }
    }

    class EGBJ_PG_drawer : EGZwx_PG_drawer
    {
        public EGBJ_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) :
            base(feature, tr, "EGBJ", refFinder)
        { }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            return null;
        }

        DeEgbj egbj;
        protected override Decorator formatof(GeometryBase geom)
        {
            // Stored so OnDrawComplete can read its block reference after decoration.
            egbj = new DeEgbj(prezentacja, Tr);
            egbj.DecorationComplete += OnDrawComplete;
            return egbj;
        }

        protected void OnDrawComplete(object sender, EntityEventArgs e)
        {
            // After this, Drawn holds only the block reference id.
            Drawn.Clear();
            Drawn.Add(egbj.asBlock.Reference.ObjectId);
        }
    }
}
