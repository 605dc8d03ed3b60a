/*
 * Builds the OTDI polygon decorator with a 0.18 mm line weight. The default constructor reads
 * innaBudowla data from the drawing through DeDataOtdi. The other constructors wrap a given
 * OT_Budowle or PrezentacjaGraficzna as fixed OTDI data.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    class DeOtdi : DeBDOT500Poligon
    {
        public DeOtdi() : this(new DeDataOtdi())
        {

        }
        public DeOtdi(OT_Budowle feature) : this(new DeDataFixedOTDx(feature, "OTDI"))
        {
        }

        public DeOtdi(DeData data) : base(LineWeight.LineWeight018, "OTDI", data)
        {
        }

        public DeOtdi(global::BDOT500.DataModel.PrezentacjaGraficzna feature) : this(new DeDataFixed_PG(feature, "OTDI")) { }       
    }
}
