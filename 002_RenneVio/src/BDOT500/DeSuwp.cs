/*
 * Sets up SUWP polygon styling. All constructors chain into the DeData one, which gives
 * DeGESUTPoligon LineWeight018 and the code and then adds DeSUWxColor. The data comes from typ and
 * srednica (DeDataGESSUWP), from a stored GES_PrzewodWodociagowy, or from a PrezentacjaGraficzna,
 * each fixed under SUWP.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using DotSpatial.Projections;
using RenneVio.services;

using RenneVio.Decorators;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSuwp : DeGESUTPoligon
    {
        public DeSuwp(GES_TypSUWP? typ, int? srednica)
            : this(new DeDataGESSUWP(typ, srednica)) { }

        public DeSuwp(GES_PrzewodWodociagowy feature) : 
            this(new DeDataFixedGESSUWP(feature, "SUWP"))
        {
        }

        public DeSuwp(DeData data) : 
            base(LineWeight.LineWeight018, "SUWP", data)
        {
            this.Add(new DeSUWxColor());
        }

        public DeSuwp(global::BDOT500.DataModel.PrezentacjaGraficzna pg) :
            this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUWP"))
        {
        }
    }


}
