/*
 * Builds a SUPW point style from the symbol stored under the SUPW code plus "_p", coloured
 * DeSUPxColor. The parameterless form reads data with the prostokatny shape.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.Model;
using RenneVio.services;
using RenneVio.BDOT500;

namespace RenneVio.Decorators
{
    internal class DeSupwProstokatny : DePunkt
    {
        public DeSupwProstokatny() : this(new DeDataSupw(GES_KsztaltUrzadz.prostokatny)) { }
        public DeSupwProstokatny(DeData data) : base((PlugInApplication.pointsRepo.Get($"{GESUTConstants.SUPW}_p") as BDOT_Punkt), data, GESUTConstants.SUPW) => Add(new DeSUPxColor());
        public DeSupwProstokatny(GES_InneUrzadzeniaTowarzyszace feature) : this(new DeDataFixedGESSUP(feature, GESUTConstants.SUPW)) { }
    }
}
