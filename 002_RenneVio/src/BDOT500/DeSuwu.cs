/*
 * Configures SUWU polygons. Every constructor ends in the DeData one, which sets LineWeight025 and
 * adds DeSUWxColor. The default data is DeDataGESSUWx for
 * GES_RodzajUrzadzWod.urzadzenieTechniczne; the others wrap a stored GES_UrzadzeniaSiecWodociagowa
 * or PrezentacjaGraficzna as fixed SUWU data.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.services;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services.Drawers;

namespace RenneVio.BDOT500
{
    class DeSuwu : DeGESUTPoligon
    {
        public DeSuwu() : this(new DeDataGESSUWx(GES_RodzajUrzadzWod.urzadzenieTechniczne, "SUWU"))
        {
        }

        public DeSuwu(DeData data) : 
            base(LineWeight.LineWeight025, "SUWU", data)
        {
            this.Add(new DeSUWxColor());
        }

        public DeSuwu(GES_UrzadzeniaSiecWodociagowa feature) :
            this(new DeDataFixedGESSUW(feature, "SUWU"))
        {
        }

        public DeSuwu(PrezentacjaGraficzna pg) :
            this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUWU"))
        {
        }
    }
}
