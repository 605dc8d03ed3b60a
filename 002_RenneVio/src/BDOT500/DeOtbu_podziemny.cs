/*
 * Draws an underground OTBU building with a 0.5 mm outline and the OTBU linetype loaded from
 * linpath. The data comes from a DeData, a fixed building feature or a graphic presentation.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Decorators;


namespace RenneVio.BDOT500
{
    class DeOtbu_podziemny : DeOtbu
    {
        public DeOtbu_podziemny(string linpath, DeData data) : base("OTBU", linpath, LineWeight.LineWeight050, "OTBU", data) { }
        
        public DeOtbu_podziemny(string linpath, DeOtbu otbu) : base(otbu)
        {
            // Copies an existing OTBU and replaces only its linetype with OTBU from linpath.
            this.lineType = new DeLinetype("OTBU",linpath);
        }

        public DeOtbu_podziemny(string linpath, OT_BudynekNiewykazanyWEGIB budynek) : this(linpath, new DeDataFixedBudynekNiewykazanywEGIB(budynek, "OTBU")) { }

        public DeOtbu_podziemny(string linpath, PrezentacjaGraficzna budynek) : this(linpath, new DeDataFixed_PG(budynek, "OTBU")) { }


    }
}
