/*
 * Builds the SUPP point-symbol style from the symbol stored under the SUPP code. The colour is
 * always black (0, 0, 0), and the parameterless form reads data through DeDataSupp.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.Model;
using RenneVio.services;
using RenneVio.BDOT500;

namespace RenneVio.Decorators
{
    internal class DeSuppPunkt : DePunkt
    {
        public DeSuppPunkt() : this(new DeDataSupp()) { }

        public DeSuppPunkt(DeData data) : base((PlugInApplication.pointsRepo.Get(GESUTConstants.SUPP) as BDOT_Punkt), data, GESUTConstants.SUPP) => Add(new DeColor(0, 0, 0));

        public DeSuppPunkt(GES_InneUrzadzeniaTowarzyszace feature) : this(new DeDataFixedGESSUP(feature, GESUTConstants.SUPP)) { }
        public DeSuppPunkt(PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, GESUTConstants.SUPP)) { }
    }
}
