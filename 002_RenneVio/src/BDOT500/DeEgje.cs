/*
 * Polygon decorator for registration units, with linetype EGJE and line weight 035, heavier than
 * the 018 used for building outlines. The data saved after decoration is a new DeDataEGJE, a fixed
 * EGB_JednostkaEwidencyjna, or a graphic presentation tagged EGJE.
 */
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.ApplicationServices;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.EGIB;
using BDOT500.Services;

namespace RenneVio.BDOT500
{
    class DeEgje : DeEgibPoligon
    {
        public DeEgje(string linpath) : this(linpath, new DeDataEGJE())
        {
        }
        public DeEgje(string linpath, DeData data) : base("EGJE", linpath, LineWeight.LineWeight035, data)
        {
        }

        public DeEgje(string linpath, EGB_JednostkaEwidencyjna je)
            : this (linpath, new DeDataFixedEG_JE(je))
        {

        }

      
        public DeEgje(string linpath, PrezentacjaGraficzna pg)
            : this(linpath, new EGIB.DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGJE"))
    {

    }
    }
}
