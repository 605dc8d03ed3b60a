/*
 * Polygon decorator for OTSI sport objects at weight 0.18. Without a feature, the kind defaults to
 * innyObiektSportowy, and a graphic presentation is wrapped in DeDataFixed_PG.
 */
using BDOT500.DataModel;
using RenneVio.services;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    internal class DeOtsi : DeBDOT500Poligon
    {
        public DeOtsi(string linpath, DeData data) : base("OTSI", linpath, ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight018, data)
        {
        }

        public DeOtsi(string linpath) : this(linpath,new DeDataOTSp(OT_RodzajObiektuSport.innyObiektSportowy, "OTSI"))
        {
        }
        public DeOtsi(string linpath, PrezentacjaGraficzna feature) : this(linpath, new DeDataFixed_PG(feature, "OTSI"))
        {
        }
    }
    
}
