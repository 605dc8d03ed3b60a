/*
 * Sets up the GRPL polygon drawable on PRG.DePRGPoligon with LineWeight070 and DePRGColor, with
 * data from a new DeDataPRG, a given DeData or a wrapped PRG_JednostkaAdministracyjna. Its label
 * always shows the fixed text Rzeczpospolita Polska, bold, size 5.0, in the same color.
 */
using BDOT500.Model;
using NetTopologySuite.Geometries;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.DataModel.PRG;

namespace RenneVio.BDOT500
{
    class DeGrpl : PRG.DePRGPoligon
    {
        public DeGrpl(string linpath)
            : this(linpath, new DeDataPRG("GRPL"))
        {
           
        }

        public DeGrpl(string linpath, DeData data)
            : base(ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight070, "GRPL", data)
        {
            Add(new DePRGColor());
        }
        public DeGrpl(string linpath, PRG_JednostkaAdministracyjna ja)
            : this(linpath, new DeDataFixedPRG_JA(ja, "GRPL"))
        {

        }
    }

    class DeGrpl_Description
        :DeMTextEtykieta
    {
        public DeGrpl_Description()
            :base(5.0, new FixedText("Rzeczpospolita Polska"),"GRPL")
        {
            Add(new DePRGColor());
            Add(new DeTextBold());
        }
    }
}
