/*
 * Polygon decorator for OTKJ features, drawn with a linetype path and line weight 0.18 mm. It
 * defaults to fresh jezdnia data, and UpdateSurface copies a surface choice from an event into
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
    class DeOtkj : DeBDOT500Poligon
    {
        /// <summary>
        /// With no data given, the kind defaults to jezdnia.
        /// </summary>
        public DeOtkj(string linpath)
            : this(linpath, new DeDataOTKom(OT_RodzajKomunikacja.jezdnia, "OTKJ")) { }

        public DeOtkj(string linpath, DeData data)
            : base("OTKJ", linpath, LineWeight.LineWeight018,  data) { }

        public DeOtkj(string linpath, OT_Komunikacja feature)
            : this(linpath, new DeDataFixedOTKom(feature, "OTKJ"))
        {
        }

        public DeOtkj(string linpath, global::BDOT500.DataModel.PrezentacjaGraficzna pg)
            : this(linpath, new DeDataFixed_PG(pg, "OTKJ")) { }

        /// <summary>
        /// Event handler precondition: _e must be NawierzchniaSelectedEventArgs and data must be
        /// DeDataOTKom; otherwise a cast yields null and the assignment throws.
        /// </summary>
        internal void UpdateSurface(object sender, EventArgs _e)
        {
            var e = _e as NawierzchniaSelectedEventArgs;
            (data as DeDataOTKom).Nawierzchnia = e.Nawierzchnia;
        }
    }
}
