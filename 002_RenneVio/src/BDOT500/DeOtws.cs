/*
 * Sets up the OTWS polygon style at lineweight 0.18 mm. The feature and presentation constructors
 * wrap their input in OTWS-tagged fixed data and chain to the data constructor.
 */
using BDOT500.DataModel;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class DeOtws : services.DeOtwxPoligon
    {
        public DeOtws(DeData data)
            : base(LineWeight.LineWeight018, "OTWS", data)
        { }
        public DeOtws(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_PG(pg, "OTWS")) { }
        public DeOtws(OT_Wody feature) : this(new DeDataFixedOTWx(feature, "OTWS")) { }
    }
}
