/*
 * Polygon decorator for EGBP, drawn with a 0.18 mm line weight and a linetype loaded from linpath.
 * Every constructor chains to the one base call. They differ only in the data source: a new
 * DeDataEGBlok, a fixed EGB_BlokBudynku or a PrezentacjaGraficzna.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using RenneVio.BDOT500.EGIB;
using RenneVio.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeEgbp : DeEgibPoligon
    {
		#region Constructors (4) 

        public DeEgbp(string linpath) : this(linpath, new DeDataEGBlok("EGBP")) { }

		public DeEgbp(string linpath, DeData data) : base("EGBP", linpath, LineWeight.LineWeight018, data) { }

        public DeEgbp(string linpath, EGB_BlokBudynku blok) : this(linpath, new DeDataFixedEG_BlokBudynku(blok, "EGBP")) { }

        public DeEgbp(string linpath, PrezentacjaGraficzna pg)
            : this(linpath, new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBP"))
        {

        }

		#endregion Constructors 
	}
}
