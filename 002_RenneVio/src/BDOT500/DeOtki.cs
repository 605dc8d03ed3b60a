/*
 * Polygon decorator for OTKI features, drawn at line weight 0.18 mm through DeBDOT500Poligon.
 * Constructors wrap a communication feature, a graphic presentation or fresh
 * innyObiektKomunikacyjny data into OTKI data.
 */
using BDOT500.DataModel;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeOtki : DeBDOT500Poligon
    {
        /// <summary>
        /// With no data given, the kind defaults to innyObiektKomunikacyjny.
        /// </summary>
        public DeOtki()
            : this(new DeDataOTKom(OT_RodzajKomunikacja.innyObiektKomunikacyjny, "OTKI")) { }

        public DeOtki(DeData data)
            : base(LineWeight.LineWeight018, "OTKI", data) { }

        public DeOtki(OT_Komunikacja feature)
            : this(new DeDataFixedOTKom(feature, "OTKI"))
        { }

        public DeOtki(global::BDOT500.DataModel.PrezentacjaGraficzna pg)
        : this(new DeDataFixed_PG(pg, "OTKI"))
        { }
    }
}
