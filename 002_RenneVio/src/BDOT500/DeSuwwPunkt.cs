/*
 * Draws SUWW as a point symbol. The DeData constructor takes the SUWW entry from
 * PlugInApplication.pointsRepo, then adds DeSUWxColor and an SUWW attribute with the fixed text
 * "w". The default data is DeDataSuww; the other overloads wrap a stored device or presentation.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeSuwwPunkt : DePunkt
    {
        public DeSuwwPunkt() : 
            this(new DeDataSuww())
        {
        }

        public DeSuwwPunkt(DeData data) : 
            base(PlugInApplication.pointsRepo.Get("SUWW") as BDOT_Punkt, data, "SUWW")
        {
            this.Add(new DeSUWxColor());
            this.Add(new DeAttribute("SUWW", new FixedText("w")));
        }

        public DeSuwwPunkt(GES_UrzadzeniaSiecWodociagowa feature) :
            this(new DeDataFixedGESSUW(feature, "SUWW"))
        {
        }
        public DeSuwwPunkt(global::BDOT500.DataModel.PrezentacjaGraficzna pg) :
            this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUWW"))
        {
        }
    }
}
