/*
 * Polygon decorator for OTKG features, drawn with a linetype path and line weight 0.18 mm.
 * Constructors wrap a communication feature, a graphic presentation or fresh drogaRowerow data
 * into OTKG data, and then share the DeData constructor.
 */
using BDOT500.DataModel;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeOtkg : DeBDOT500Poligon
    {
        /// <summary>
        /// With no data given, the kind defaults to drogaRowerow.
        /// </summary>
        public DeOtkg(string linpath)
            : this(linpath, new DeDataOTKom(OT_RodzajKomunikacja.drogaRowerow, "OTKG")) { }

        public DeOtkg(string linpath, DeData data)
            : base("OTKG", linpath, LineWeight.LineWeight018, data) { }

        public DeOtkg(string linpath, OT_Komunikacja feature)
            : this(linpath, new DeDataFixedOTKom(feature, "OTKG"))
        {
        }

        public DeOtkg(string linpath, global::BDOT500.DataModel.PrezentacjaGraficzna pg)
            :this(linpath, new DeDataFixed_PG(pg, "OTKG"))
        { }
    }
}
