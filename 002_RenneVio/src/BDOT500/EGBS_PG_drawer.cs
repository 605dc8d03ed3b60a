/*
 * Draws an EGBS graphic presentation as DeEgbs stairs hatched from the presentation, with no
 * labels. Once decoration completes, Drawn is cleared and given only the joined block's reference,
 * so callers see one object.
 */
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500.EGIB;
using ZWLibrary;
using BDOT500.Services;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class EGBS_PG_drawer : EGBx_PG_drawer
    {

		#region Constructors (1) 

		public EGBS_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
			: base(feature, tr, "EGBS",refFinder) {}

		#endregion Constructors 

        /// <summary>
        /// Holds the decorator made last, so that the completion handler can reach its asBlock.
        /// </summary>
        private DeEgbs egbs;
		#region Methods (3) 

		protected override DeEtykieta createSubDrawer(Etykieta etykieta) {
			return null;
		}

        protected override Decorators.Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom) {
            egbs = new DeEgbs(prezentacja,Tr);
            egbs.DecorationComplete += OnDrawComplete;
            return egbs;
		}


        protected void OnDrawComplete(object sender, EntityEventArgs e)
        {
            Drawn.Clear();
            Drawn.Add(egbs.asBlock.Reference.ObjectId);
        }
		#endregion Methods 

      
	}
}
