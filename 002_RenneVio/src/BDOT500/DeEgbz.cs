/*
 * Building-block polygon decorator for code EGBZ, drawn with a linetype from the given file path
 * and line weight 018. Its data follows the same pattern as the other block decorators: a new
 * DeDataEGBlok, a fixed block, or a graphic presentation. Each is tagged EGBZ and saved when
 * decoration completes.
 */
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.ApplicationServices;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;

namespace RenneVio.BDOT500
{
    class DeEgbz : DeEgibPoligon
    {
        public DeEgbz(string linpath) : this(linpath, new DeDataEGBlok("EGBZ"))
        {

        }
        public DeEgbz(string linpath, DeData data) : base("EGBZ", linpath, LineWeight.LineWeight018, data)
        {
            
        }
        public DeEgbz(string linpath, EGB_BlokBudynku blok)
            : this(linpath, new DeDataFixedEG_BlokBudynku(blok, "EGBZ"))
        {
            
        }
        public DeEgbz(string linpath, PrezentacjaGraficzna pg)
            : this(linpath, new EGIB.DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBZ"))
        {
        }

     

        
    }
}
