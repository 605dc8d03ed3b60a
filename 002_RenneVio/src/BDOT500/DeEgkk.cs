/*
 * Formats an EGKK contour as a polygon with line weight 0.18 mm and colour RGB 36,188,36. The
 * shorter constructors only pick the data source: live data from the drawing, a fixed contour, or
 * a fixed graphic presentation.
 */
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel;
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class DeEgkk : DeEgibPoligon
    {

        public DeEgkk(string linpath) : this(linpath, new DeDataEGKK())
        { }

        public DeEgkk(string linpath, DeData data) : base("EGKK", linpath, LineWeight.LineWeight018, data)
        {
            Add(new DeColor(36, 188, 36));
        }

        public DeEgkk(string linpath, EGB_KonturKlasyfikacyjny uzytekklasyfikacyjny) : this(linpath, new DeDataFixedEG_KK(uzytekklasyfikacyjny))
        {            
        }

        public DeEgkk(string linpath, PrezentacjaGraficzna pg) : this(linpath, new RenneVio.BDOT500.EGIB.DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGKK"))
        {
        }
    }
}
