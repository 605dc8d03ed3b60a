/*
 * Draws an EGBL graphic presentation. formatof returns a DeEgbl that uses the application's
 * linetype path. Each label becomes a DeEgbl_Description whose text is the block's lowest/highest
 * storey range. A label that carries its own text shows that text instead of the range.
 */
using BDOT500.DataModel;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500.EGIB;
using ZWLibrary;
using BDOT500.Services;

namespace RenneVio.BDOT500
{
    class EGBL_PG_drawer : EGBx_PG_drawer
    {

		#region Constructors (1) 

		public EGBL_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null)
			: base(feature, tr, "EGBL",refFinder) { }

		#endregion Constructors 

		#region Properties (1) 

		private TextProvider content {
			get {
				// For example, storeys -1 and 3 give "-1/3". Without a block the text is empty.
				return new FixedText(blok == null ? "" : blok.numerNajnizszejKondygnacji + "/" + blok.numerNajwyzszejKondygnacji);
			}
		}

		#endregion Properties 

		#region Methods (2) 

        protected override DeEtykieta createSubDrawer(Etykieta etykieta) {
            DeMTextEtykieta t = new DeEgbl_Description(Tr);
            define(t, etykieta);
            // The default content is set first so that a non-empty label text can replace it.
            t.Content = content;
			if (!string.IsNullOrEmpty(etykieta.tekst)) {
				t.Content = new FixedText(etykieta.tekst);
			}
            return t;
		}

        protected override Decorators.Decorator formatof(global::BDOT500.DataModel.Geometry.GeometryBase geom) {
            return new DeEgbl(PlugInApplication.Appdata.LinetypesPath, prezentacja);
        }
		#endregion Methods 


    }
}
