/*
 * Builds the OTDC polygon decorator. Every constructor ends in the DeData overload, which passes a
 * 0.25 mm line weight and the code "OTDC" to the base. The other constructors only choose where
 * the data comes from.
 */
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeOtdc : DeBDOT500Poligon
    {
        /// <summary>
        /// With no argument, the data is read from the drawing for the wiezaCisnien construction
        /// kind.
        /// </summary>
        public DeOtdc() : this(new DeDataOTRdzB(OT_RodzajBudowli.wiezaCisnien, "OTDC"))
        {
            
        }

        public DeOtdc(OT_Budowle feature) : this(new DeDataFixedOTDx(feature, "OTDC")) { }

        public DeOtdc(DeData data) : base(LineWeight.LineWeight025, "OTDC", data)
        {
            
        }

        public DeOtdc(global::BDOT500.DataModel.PrezentacjaGraficzna feature) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDC")) { }
        
    }

}
