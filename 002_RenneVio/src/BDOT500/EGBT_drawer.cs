/*
 * Draws an EGBT object from an EGB_ObiektTrwaleZwiazanyZBudynkiem. format builds a new DeEgbt with
 * fixed data from that feature on every read.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.BDOT500.EGIB;
using RenneVio.EGIB;
using RenneVio.services;

namespace RenneVio.BDOT500
{
	class EGBT_drawer : EGB_ObiektyZwiazane_drawer {

		#region Constructors (1) 

        public EGBT_drawer(EGB_ObiektTrwaleZwiazanyZBudynkiem feature, Transaction tr)
            : base(feature, tr) { }

		#endregion Constructors 

        protected override Decorators.Decorator format {
            get {
                return new DeEgbt(OTZ);
            }
        }
	}
}
