/*
 * Draws an EGBR graphic presentation as a DeEgbr polygon, using EGZwx_PG_drawer as its base where
 * the other presentations use EGBx_PG_drawer. Each label becomes a DeEgbr_Description.
 */
using BDOT500.DataModel;
using BDOT500.Services;
using RenneVio.BDOT500.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    class EGBR_PG_drawer : EGZwx_PG_drawer
    {
        #region Constructors (1) 

        public EGBR_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null)
            : base(feature, tr, "EGBR", refFinder) { }

        #endregion Constructors 

        #region Methods (2) 

		protected override DeEtykieta createSubDrawer(Etykieta etykieta) {
			DeMTextEtykieta t = new DeEgbr_Description(Tr);
			define(t, etykieta);
			// The same text the description starts with, so each label reads "rmp".
			t.Content = new FixedText("rmp");
			return t;
		}

        protected override Decorators.Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom) {
            return new DeEgbr(prezentacja);
        }
        #endregion Methods 

    }
}
