/*
 * Sets up the OTWZ polygon style at lineweight 0.35 mm, heavier than the 0.18 mm OTWT and OTWS
 * styles. It can be built from raw data, an OT_Wody feature, a graphic presentation or nothing.
 */
using BDOT500.DataModel;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class DeOtwz : DeBDOT500Poligon
    {
        /// <summary>
        /// With no feature, styling defaults to the zapora water kind.
        /// </summary>
        public DeOtwz()
            : this(new DeDataOTWx(OT_RodzajWody.zapora, "OTWZ")) { }

        public DeOtwz(DeData data)

            : base(LineWeight.LineWeight035, "OTWZ", data) { }

        public DeOtwz(OT_Wody feature)
            : this(new DeDataFixedOTWx(feature, "OTWZ")) { }
        public DeOtwz(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_PG(pg, "OTWZ"))
        { }
    }
}
