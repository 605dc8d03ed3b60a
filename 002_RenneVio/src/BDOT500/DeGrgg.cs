/*
 * Sets up the GRGG polygon drawable on PRG.DePRGPoligon with LineWeight035 and DePRGColor, plus
 * its label as bold DeMTextEtykieta text of size 3.5 in the same color. The data comes from a new
 * DeDataPRG, a given DeData, or a PRG_JednostkaAdministracyjna wrapped in DeDataFixedPRG_JA.
 */
using BDOT500.Model;
using NetTopologySuite.Geometries;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.DataModel.PRG;

namespace RenneVio.BDOT500
{
    class DeGrgg : PRG.DePRGPoligon
    {
        public DeGrgg(string linpath)
            : this(linpath, new DeDataPRG("GRGG"))
        {
           
        }

        public DeGrgg(string linpath, DeData data)
            : base(ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight035, "GRGG", data)
        {
            Add(new DePRGColor());
        }
        public DeGrgg(string linpath, PRG_JednostkaAdministracyjna ja)
            : this(linpath, new DeDataFixedPRG_JA(ja, "GRGG"))
        {

        }
    }

    class DeGrgg_Description
        :DeMTextEtykieta
    {
        public DeGrgg_Description(TextProvider txt)
            :base(3.5, txt,"GRGG")
        {
            Add(new DePRGColor());
            Add(new DeTextBold());
        }
    }
}
