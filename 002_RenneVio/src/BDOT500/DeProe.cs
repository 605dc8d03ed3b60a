/*
 * Configures PROE polygons the same way PRJE is set up. All constructors funnel into the DeData
 * one, which applies LineWeight030 and DePRGColor. The data is a new DeDataPRG or an existing
 * PRG_JednostkaAdministracyjna held by DeDataFixedPRG_JA under the code PROE.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.PRG;
using BDOT500.DataModel.Geometry;
using DotSpatial.Projections;
using RenneVio.services;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services.Drawers;
using RenneVio.BDOT500.PRG;

namespace RenneVio.BDOT500
{
    class DeProe : DePRGPoligon
    {
        public DeProe(string linpath) : 
            this(linpath, new DeDataPRG("PROE")) { }

        public DeProe(string linpath, DeData data) : 
            base(LineWeight.LineWeight030, "PROE", data)
        {
            this.Add(new DePRGColor());
        }


        public DeProe(string linpath, PRG_JednostkaAdministracyjna ja) :
            this(linpath, new DeDataFixedPRG_JA(ja, "PROE"))
        {
        }
    }
}
