/*
 * Draws SUWU as a point symbol taken from the SUWU entry in PlugInApplication.pointsRepo, with
 * DeDataSuwu as the default data.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeSuwuPunkt : DePunkt
    {
        public DeSuwuPunkt() : 
            this(new DeDataSuwu())
        {
        }

        public DeSuwuPunkt(DeData data) : 
            base(PlugInApplication.pointsRepo.Get("SUWU") as BDOT_Punkt, data, "SUWU")
        {
            this.Add(new DeSUWxColor());
            // Adds an attribute named SUWU with the fixed text "w", after the colour decorator.
            this.Add(new DeAttribute("SUWU", new FixedText("w")));
        }

        public DeSuwuPunkt(global::BDOT500.DataModel.PrezentacjaGraficzna pg) :
            this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUWU"))
        {
        }

        public DeSuwuPunkt(GES_UrzadzeniaSiecWodociagowa feature) :
            this(new DeDataFixedGESSUW(feature, "SUWU"))
        {
        }
    }
}
