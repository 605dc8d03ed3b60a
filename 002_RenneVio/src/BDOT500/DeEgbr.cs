/*
 * Polygon decorator for EGBR, drawn with a 0.18 mm line weight. The default data is a new
 * DeDataEGBR. The other constructors wrap a given EGB_ObiektTrwaleZwiazanyZBudynkiem or
 * PrezentacjaGraficzna in fixed data tagged EGBR.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.Services;
using RenneVio.BDOT500.EGIB;
using RenneVio.EGIB;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;
using RenneVio.services;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500
{
    class DeEgbr : DeEgibPoligon
    {
        public DeEgbr() : this(new DeDataEGBR()) { }

		public DeEgbr(DeData data) : base(LineWeight.LineWeight018, "EGBR", data) { }
        
        public DeEgbr(EGB_ObiektTrwaleZwiazanyZBudynkiem otz) : this(new DeDataFixedEG_ObiektZwiazany(otz, "EGBR") ) { }
        public DeEgbr(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBR"))
        {

        }
    }
}
