/*
 * Builds a SUPW point style whose symbol is stored under the SUPW code plus "_k", while its data
 * stay under the plain SUPW code. The parameterless form reads with the kwadratowy shape.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.Model;
using RenneVio.services;
using RenneVio.BDOT500;

namespace RenneVio.Decorators
{
    internal class DeSupwkwadratowy : DePunkt
    {
        public DeSupwkwadratowy() : this(new DeDataSupw(GES_KsztaltUrzadz.kwadratowy)) { }
        public DeSupwkwadratowy(DeData data) : base((PlugInApplication.pointsRepo.Get($"{GESUTConstants.SUPW}_k") as BDOT_Punkt), data, GESUTConstants.SUPW) => Add(new DeSUPxColor());
        public DeSupwkwadratowy(GES_InneUrzadzeniaTowarzyszace feature) : this(new DeDataFixedGESSUP(feature, GESUTConstants.SUPW)) { }
    }
}
