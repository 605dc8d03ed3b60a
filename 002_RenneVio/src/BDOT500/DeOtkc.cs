/*
 * Polygon decorator for OTKC features, drawn with a linetype path and line weight 0.18 mm. With no
 * data given, fresh chodnik data is used. UpdateSurface copies a surface choice from an event into
 * that data.
 */
using BDOT500.DataModel;
using System;
using RenneVio.Commands;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeOtkc : DeBDOT500Poligon
    {
        /// <summary>
        /// With no data given, the kind defaults to chodnik.
        /// </summary>
        public DeOtkc(string linpath)
            : this(linpath, new DeDataOTKom(OT_RodzajKomunikacja.chodnik, "OTKC")) { }

        public DeOtkc(string linpath, DeData data)
            : base("OTKC", linpath, LineWeight.LineWeight018, data) { }

        /// <summary>
        /// Goes to the base directly; the result is the same as going through the DeData
        /// constructor.
        /// </summary>
        public DeOtkc(string linpath, OT_Komunikacja feature)
            : base("OTKC", linpath, LineWeight.LineWeight018,
                   new DeDataFixedOTKom(feature, "OTKC"))
        {
        }

        public DeOtkc(string linpath, global::BDOT500.DataModel.PrezentacjaGraficzna pg)
            : this(linpath, new DeDataFixed_PG(pg, "OTKC"))
        { }

        /// <summary>
        /// Event handler precondition: e must be NawierzchniaSelectedEventArgs and data must be
        /// DeDataOTKom; otherwise a cast yields null and the next lines throw.
        /// </summary>
        internal void UpdateSurface(object sender, EventArgs e)
        {
            var evt = e as NawierzchniaSelectedEventArgs;
            (data as DeDataOTKom).Nawierzchnia = evt.Nawierzchnia;
        }
    }
}
