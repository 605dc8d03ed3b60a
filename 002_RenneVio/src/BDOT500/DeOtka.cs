/*
 * Polygon decorator for OTKA features, drawn with line weight 0.18 mm through DeBDOT500Poligon.
 * Each constructor turns its input into OTKA data: a communication feature becomes DeDataOTKom
 * fixed data, a graphic presentation becomes DeDataFixed_PG, and no input gives fresh DeDataOTKom
 * data.
 */
using BDOT500.DataModel;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeOtka : DeBDOT500Poligon
    {
        /// <summary>
        /// With no data given, the kind defaults to rampa.
        /// </summary>
        public DeOtka()
            : this(new DeDataOTKom(OT_RodzajKomunikacja.rampa, "OTKA")) { }

        public DeOtka(DeData data)
            : base(LineWeight.LineWeight018, "OTKA", data) { }

        public DeOtka(OT_Komunikacja feature)
            : this(new DeDataFixedOTKom(feature, "OTKA"))
        { }

        public DeOtka(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_PG(pg, "OTKA"))
        { }
    }
}
