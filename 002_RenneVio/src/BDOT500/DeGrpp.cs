/*
 * Sets up the GRPP polygon drawable on PRG.DePRGPoligon with LineWeight050 and DePRGColor, with
 * data from a new DeDataPRG, a given DeData or a PRG_JednostkaAdministracyjna in
 * DeDataFixedPRG_JA. Its bold label of size 3.5 takes its text from a TextProvider.
 */
using BDOT500.Model;
using NetTopologySuite.Geometries;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.DataModel.PRG;

namespace RenneVio.BDOT500
{
    class DeGrpp : PRG.DePRGPoligon
    {
        public DeGrpp(string linpath)
            : this(linpath, new DeDataPRG("GRPP"))
        {
           
        }

        public DeGrpp(string linpath, DeData data)
            : base(ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight050, "GRPP", data)
        {
            Add(new DePRGColor());
        }
        public DeGrpp(string linpath, PRG_JednostkaAdministracyjna ja)
            : this(linpath, new DeDataFixedPRG_JA(ja, "GRPP"))
        {

        }
    }

    class DeGrpp_Description
        :DeMTextEtykieta
    {
        public DeGrpp_Description(TextProvider txt)
            :base(3.5, txt, "GRPP")
        {
            Add(new DePRGColor());
            Add(new DeTextBold());
        }
    }
}
