/*
 * Draws an EGBS stairs object and exposes its data store through IDataStore. The decorator is
 * created on the first read of format and then reused. If PGFound supplied a graphic presentation
 * before that read, its hatch is used; otherwise the default ANSI31 pattern applies.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using RenneVio.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using Point3d = ZwSoft.ZwCAD.Geometry.Point3d;

namespace RenneVio.BDOT500
{
    class EGBS_drawer : EGB_ObiektyZwiazane_drawer, IDataStore, IStairs_drawer
    {
		#region Constructors (1) 

        public EGBS_drawer(EGB_ObiektTrwaleZwiazanyZBudynkiem feature, Transaction tr)
            : base(feature, tr)
        {
            
        }


		#endregion Constructors 

        private Decorator _format;
        private PrezentacjaGraficzna pg;

        protected override Decorator format
        {
            get {
                if (_format == null) {
                    _format = pg == null?new DeEgbs(OTZ) : new DeEgbs(OTZ, new HatchByPGCreator(pg, Tr));
                }
                return _format;
            }
        }

        public ObjectId DataStore
        {
            get
            {
                // Reading DataStore reads format and may create the decorator. PGFound therefore
                // has to come first for the presentation's hatch to apply.
                return ((format as DeStairs).DataStore);
            }
        }

        public override void PGFound(PrezentacjaGraficzna pg)
        {
            // Has no effect on the hatch once format has been read.
            this.pg = pg;
        }
    }
}
