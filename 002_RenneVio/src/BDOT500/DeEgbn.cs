/*
 * Polygon decorator for EGBN outlines, drawn with a 0.18 mm line weight. Its constructors differ
 * only in where the data comes from: a new DeDataEGBlok, a given EGB_BlokBudynku or a
 * PrezentacjaGraficzna, each tagged EGBN.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.Services;
using RenneVio.BDOT500.EGIB;
using RenneVio.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    class DeEgbn : DeEgibPoligon
    {
		#region Constructors (4) 

        public DeEgbn() : this(new DeDataEGBlok("EGBN")) { }

		public DeEgbn(DeData data) : base(LineWeight.LineWeight018,"EGBN", data) { }

        public DeEgbn(EGB_BlokBudynku blok) : this(new DeDataFixedEG_BlokBudynku(blok,"EGBN")) { }

        public DeEgbn(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBN"))
        {

        }

		#endregion Constructors 
	}
}
