/*
 * Builds the SUPK point-symbol style. The symbol is fetched from the points repository by the SUPK
 * code and paired with a data source and a colour that defaults to DeSUPxColor. The parameterless
 * form reads data through DeDataSupk.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.Model;
using RenneVio.services;
using RenneVio.BDOT500;

namespace RenneVio.Decorators
{
    internal class DeSupkPunkt : DePunkt
    {
        public DeSupkPunkt() : this(new DeDataSupk()) { }
        public DeSupkPunkt(DeData data, DeColor color) : base((PlugInApplication.pointsRepo.Get(GESUTConstants.SUPK) as BDOT_Punkt), data, GESUTConstants.SUPK) => Add(color);
        public DeSupkPunkt(DeData data) : this(data, new DeSUPxColor()) { }
        public DeSupkPunkt(GES_InneUrzadzeniaTowarzyszace feature) : this(new DeDataFixedGESSUP(feature, GESUTConstants.SUPK)) { }
        public DeSupkPunkt(PrezentacjaGraficzna pg, DeColor color) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, GESUTConstants.SUPK), color) { }
    }
}
