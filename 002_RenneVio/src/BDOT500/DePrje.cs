/*
 * Configures PRJE polygons. Each constructor reaches the DeData one, which hands LineWeight030 and
 * the code to DePRGPoligon and adds DePRGColor. The data is either a new DeDataPRG or a
 * PRG_JednostkaAdministracyjna wrapped in DeDataFixedPRG_JA.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.PRG;
using RenneVio.services;
using RenneVio.Decorators;
using RenneVio.BDOT500.PRG;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DePrje : DePRGPoligon
    {
        public DePrje(string linpath) : 
            this(linpath, new DeDataPRG("PRJE")) { }

        public DePrje(string linpath, DeData data) : 
            base(LineWeight.LineWeight030, "PRJE", data)
        {
            this.Add(new DePRGColor());
        }


        public DePrje(string linpath, PRG_JednostkaAdministracyjna ja) :
            this(linpath, new DeDataFixedPRG_JA(ja, "PRJE"))
        {
        }
    }
}
