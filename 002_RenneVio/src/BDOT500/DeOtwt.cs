/*
 * Sets up the OTWT polygon style at lineweight 0.18 mm. It can be built from raw data, an OT_Wody
 * feature, a graphic presentation or nothing at all, and each input is wrapped in an OTWT-tagged
 * data source.
 */
using BDOT500.DataModel;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class DeOtwt : DeBDOT500Poligon
    {
        /// <summary>
        /// With no feature, styling defaults to the ostroga water kind.
        /// </summary>
        public DeOtwt()
            : this(new DeDataOTWx(OT_RodzajWody.ostroga, "OTWT")) { }
        public DeOtwt(DeData data)

            : base(LineWeight.LineWeight018, "OTWT", data) { }

        public DeOtwt(OT_Wody feature)
            : this(new DeDataFixedOTWx(feature, "OTWT")) { }
        public DeOtwt(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_PG(pg, "OTWT")) { }
    }
}
