/*
 * Configures SUWR polygons. The constructors converge on the DeData one, which sets LineWeight025
 * and adds DeSUWxColor. The default data is DeDataGESSUWx with GES_RodzajUrzadzWod.hydrofonia;
 * otherwise a stored GES_UrzadzeniaSiecWodociagowa or a PrezentacjaGraficzna is wrapped as fixed
 * data.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using RenneVio.services;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSuwr : DeGESUTPoligon
    {
        public DeSuwr() : this(new DeDataGESSUWx(GES_RodzajUrzadzWod.hydrofonia, "SUWR"))
        {
        }

        public DeSuwr(DeData data) : 
            base(LineWeight.LineWeight025, "SUWR", data)
        {
            this.Add(new DeSUWxColor());
        }


        public DeSuwr(GES_UrzadzeniaSiecWodociagowa feature) : 
            this(new DeDataFixedGESSUW(feature, "SUWR"))
        {
        }

        public DeSuwr(PrezentacjaGraficzna pg) :
            this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUWR"))
        {
        }
    }
}
