/*
 * Draws an EGBN graphic presentation as a DeEgbn polygon. Each label becomes a DeEgbn_Description
 * showing the block's highest storey number. Unlike the EGBL drawer, it does not use any text
 * stored on the label.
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
    internal class EGBN_PG_drawer : EGBx_PG_drawer
    {

		#region Constructors (1) 

		public EGBN_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
            : base(feature, tr, "EGBN",refFinder) {}

		#endregion Constructors 

		#region Properties (1) 

		private TextProvider content {
            get {
                // Without a block the label reads "??". A highest storey of 4 gives "4".
                return new FixedText(blok == null?"??":blok.numerNajwyzszejKondygnacji.ToString());
            }
        }

		#endregion Properties 

		#region Methods (2) 

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) {

			DeMTextEtykieta t = new DeEgbn_Description(Tr);
            define(t, etykieta);
            // Replaces the "_" placeholder that the description starts with.
            t.Content = content;
            return t;

        }

        protected override Decorators.Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom) {
            return new DeEgbn(prezentacja);
        }

		#endregion Methods 
	}
}
