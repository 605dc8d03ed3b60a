/*
 * Draws an EGBT graphic presentation as a DeEgbt terrace, with no labels. When the decorator
 * finishes, Drawn is emptied and holds only the reference of the block that joins the outline and
 * the inner polygon.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500.EGIB;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using BDOT500.Services;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class EGBT_PG_drawer : EGBx_PG_drawer
    {

		#region Constructors (1) 

		public EGBT_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
			: base(feature, tr, "EGBT",refFinder) {}

		#endregion Constructors 

        private DeEgbt egbt;
		#region Methods (3) 

		protected override DeEtykieta createSubDrawer(Etykieta etykieta) {
			return null;
		}

        protected override Decorators.Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom) {
            // A new decorator is made on each call, and egbt keeps the latest one for the
            // completion handler.
            egbt = new DeEgbt(prezentacja);
            egbt.DecorationComplete += OnDrawComplete;
            return egbt;
        }


        protected void OnDrawComplete(object sender, EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(egbt.asBlock.Reference.ObjectId);
        }


		#endregion Methods 

      
	}
}
