/*
 * Formats an EGUG contour as a polygon with line weight 0.18 mm and colour RGB 0,128,0. The
 * shorter constructors choose live drawing data, a fixed contour or a fixed graphic presentation.
 */
using BDOT500.DataModel.EGIB;
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel;

namespace RenneVio.BDOT500
{
    internal class DeEgug : DeEgibPoligon
    {

        public DeEgug(string linpath) : this(linpath, new DeDataEGUG())
        { }

        public DeEgug(string linpath, DeData data) : base("EGUG", linpath, LineWeight.LineWeight018, data)
        {
            Add(new DeColor(0, 128, 0));
        }

        public DeEgug(string linpath, EGB_KonturUzytkuGruntowego uzytekgruntowy) : this(linpath, new DeDataFixedEG_UG(uzytekgruntowy))
        {            
        }

        public DeEgug(string linpath, PrezentacjaGraficzna pg) : this(linpath, new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGUG"))
        {
        }
    }
}
