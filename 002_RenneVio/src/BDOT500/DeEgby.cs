/*
 * Building-block polygon decorator for code EGBY with line weight 018. Each constructor picks the
 * data that is saved after decoration: a new DeDataEGBlok, a fixed EGB_BlokBudynku, or a graphic
 * presentation, all tagged EGBY.
 */
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.ApplicationServices;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel;
using BDOT500.Services;

namespace RenneVio.BDOT500
{
    class DeEgby : DeEgibPoligon
    {
        public DeEgby() : this(new DeDataEGBlok("EGBY"))
        {
        }
        public DeEgby(DeData data) : base(LineWeight.LineWeight018, "EGBY", data)
        {
        }

        public DeEgby(EGB_BlokBudynku blok) : this(new DeDataFixedEG_BlokBudynku(blok, "EGBY"))
        {

        }

        public DeEgby(PrezentacjaGraficzna pg) : this(new EGIB.DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBY"))
    {

    }
    }
}
