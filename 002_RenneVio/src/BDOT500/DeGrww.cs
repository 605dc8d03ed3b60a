/*
 * Sets up the GRWW polygon drawable on PRG.DePRGPoligon with LineWeight050 and DePRGColor, with
 * data from a new DeDataPRG, a given DeData or a PRG_JednostkaAdministracyjna in
 * DeDataFixedPRG_JA. Its bold size 3.5 label takes text from a TextProvider.
 */
using BDOT500.Model;
using NetTopologySuite.Geometries;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.DataModel.PRG;

namespace RenneVio.BDOT500
{
    class DeGrww : PRG.DePRGPoligon
    {
        public DeGrww(string linpath)
            : this(linpath, new DeDataPRG("GRWW"))
        {
           
        }

        public DeGrww(string linpath, DeData data)
            : base(ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight050, "GRWW", data)
        {
            Add(new DePRGColor());
        }
        public DeGrww(string linpath, PRG_JednostkaAdministracyjna ja)
            : this(linpath, new DeDataFixedPRG_JA(ja, "GRWW"))
        {

        }
    }

    class DeGrww_Description
        :DeMTextEtykieta
    {
        public DeGrww_Description(TextProvider txt)
            :base(3.5, txt, "GRWW")
        {
            Add(new DePRGColor());
            Add(new DeTextBold());
        }
    }
}
