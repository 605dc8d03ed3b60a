/*
 * Builds the OTDD polygon decorator, and every chain ends in the (LineWeight, DeData) overload.
 * Data read from the drawing gets a fixed 0.18 mm weight. The OT_Budowle and PrezentacjaGraficzna
 * sources use ByLayer, so their weight follows the layer.
 */
using BDOT500.DataModel;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    class DeOtdd : DeBDOT500Poligon
    {
        public DeOtdd() : this(new DeDataOtdd())
        {
            
        }

        public DeOtdd(DeData data) : this(LineWeight.LineWeight018, data) 
        {
        }

        public DeOtdd(LineWeight lw, DeData data) : base(lw, "OTDD", data)
        {
        }

        public DeOtdd(OT_Budowle feature) : this(LineWeight.ByLayer, new DeDataFixedOTDx(feature, "OTDD")) { }

        public DeOtdd(global::BDOT500.DataModel.PrezentacjaGraficzna feature) : this(LineWeight.ByLayer, new DeDataFixed_PG(feature, "OTDD")) { }
        
    }
}
