/*
 * Draws an EGBP graphic presentation as a DeEgbp polygon that uses the application's linetype
 * path. Each label becomes a DeEgbp_Description showing the block's lowest storey number. It does
 * not use any text stored on the label.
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
    class EGBP_PG_drawer : EGBx_PG_drawer
    {

		#region Constructors (1) 

		public EGBP_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder)
            : base(feature, tr, "EGBP",refFinder) {}

		#endregion Constructors 

		#region Properties (1) 

		private TextProvider content {
            get {
                // Without a block the label reads "??". A lowest storey of -2 gives "-2".
                return new FixedText(blok == null?"??":blok.numerNajnizszejKondygnacji.ToString());
            }
        }

		#endregion Properties 

		#region Methods (2) 

		protected override DeEtykieta createSubDrawer(Etykieta etykieta) {
			DeMTextEtykieta t = new DeEgbp_Description(Tr);
            define(t, etykieta);
            // Overwrites the "_" placeholder set by the description constructor.
            t.Content = content;
            return t;
		}

        protected override Decorators.Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom) {
            return new DeEgbp(PlugInApplication.Appdata.LinetypesPath, prezentacja);
        }

        #endregion Methods 

      
	}
}
