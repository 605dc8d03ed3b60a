/*
 * Builds a SUPW point style from the symbol stored under the SUPW code plus "_o", coloured
 * DeSUPxColor, with data under the plain SUPW code. The parameterless form reads with the okragly
 * shape; a feature or a presentation can supply fixed data.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.Model;
using RenneVio.services;
using RenneVio.BDOT500;

namespace RenneVio.Decorators
{
    internal class DeSupwOkragly : DePunkt
    {
        public DeSupwOkragly() : this(new DeDataSupw(GES_KsztaltUrzadz.okragly)) { }
        public DeSupwOkragly(DeData data) : base((PlugInApplication.pointsRepo.Get($"{GESUTConstants.SUPW}_o") as BDOT_Punkt), data, GESUTConstants.SUPW) => Add(new DeSUPxColor());
        public DeSupwOkragly(GES_InneUrzadzeniaTowarzyszace feature) : this(new DeDataFixedGESSUP(feature, GESUTConstants.SUPW)) { }
        public DeSupwOkragly(PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, GESUTConstants.SUPW)) { }
        
    }
}
