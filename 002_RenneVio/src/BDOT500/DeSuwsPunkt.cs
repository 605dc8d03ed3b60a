/*
 * Draws SUWS as a point symbol. The DeData constructor fetches the SUWS entry from
 * PlugInApplication.pointsRepo, passes it with the data to DePunkt and adds DeSUWxColor. The
 * default data is DeDataSuws; the other overloads wrap a presentation or a device as fixed data.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeSuwsPunkt : DePunkt
    {
        public DeSuwsPunkt() : 
            this(new DeDataSuws())
        {
        }

        public DeSuwsPunkt(DeData data) : 
            base(PlugInApplication.pointsRepo.Get("SUWS") as BDOT_Punkt, data, "SUWS")
        {
            this.Add(new DeSUWxColor());
        }
        public DeSuwsPunkt(global::BDOT500.DataModel.PrezentacjaGraficzna pg) :
            this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUWS"))
        {
        }

        public DeSuwsPunkt(GES_UrzadzeniaSiecWodociagowa feature) :
            this(new DeDataFixedGESSUW(feature, "SUWS"))
        {
        }
    }
}
