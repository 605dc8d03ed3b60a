/*
 * Polygon decorator for OTKE features, drawn at line weight 0.35 mm, heavier than the 0.18 mm of
 * the other OTK polygons here. Constructors wrap a communication feature, a graphic presentation
 * or fresh estakada data into OTKE data.
 */
using BDOT500.DataModel;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeOtke : DeBDOT500Poligon
    {
        /// <summary>
        /// With no data given, the kind defaults to estakada.
        /// </summary>
        public DeOtke()
            : this (new DeDataOTKom(OT_RodzajKomunikacja.estakada, "OTKE")) { }

        public DeOtke(DeData data)
            : base(LineWeight.LineWeight035, "OTKE", data) { }

        public DeOtke(OT_Komunikacja feature)
            : this(new DeDataFixedOTKom(feature, "OTKE"))
        { }

        public DeOtke(PrezentacjaGraficzna feature)
            : this(new DeDataFixed_PG(feature, "OTKE"))
        { }
    }
}
