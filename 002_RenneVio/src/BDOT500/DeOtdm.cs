/*
 * Builds the OTDM polygon decorator with a 0.25 mm weight. The default constructor reads smietnik
 * data from the drawing. The OT_Budowle and PrezentacjaGraficzna overloads wrap that feature as
 * fixed OTDM data before reaching the DeData overload.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    class DeOtdm : DeBDOT500Poligon
    {

        public DeOtdm() : this(new DeDataOTRdzB(OT_RodzajBudowli.smietnik, "OTDM"))
        {
            
        }

        public DeOtdm(OT_Budowle feature) : this(new DeDataFixedOTDx(feature, "OTDM"))
        {
        }
        public DeOtdm(DeData data) : base(LineWeight.LineWeight025, "OTDM", data)
        {
        }

        public DeOtdm(global::BDOT500.DataModel.PrezentacjaGraficzna feature) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDM")) { }

    }
}
