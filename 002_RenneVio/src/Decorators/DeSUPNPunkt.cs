/*
 * Builds the SUPN point-symbol style from the symbol stored under the SUPN code in the points
 * repository. The colour is always DeSUPxColor, and the parameterless form reads data through
 * DeDataSupn.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.Model;
using RenneVio.services;
using RenneVio.BDOT500;

namespace RenneVio.Decorators
{
    internal class DeSupnPunkt : DePunkt
    {
        public DeSupnPunkt() : this(new DeDataSupn()) { }
        public DeSupnPunkt(DeData data) : base((PlugInApplication.pointsRepo.Get(GESUTConstants.SUPN) as BDOT_Punkt), data, GESUTConstants.SUPN) => Add(new DeSUPxColor());

        public DeSupnPunkt(GES_InneUrzadzeniaTowarzyszace feature) : this(new DeDataFixedGESSUP(feature, GESUTConstants.SUPN)) { }
        public DeSupnPunkt(PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, GESUTConstants.SUPN)) { }
    }
}
