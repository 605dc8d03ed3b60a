/*
 * Sets up the OTZI polygon style at 0.18 mm with the given linetype path. By default DeDataOtzi
 * supplies the geometry, which may be a point, line or surface. The feature and presentation
 * constructors use OTZI-tagged fixed data instead.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class DeOtzi : DeBDOT500Poligon
    {
        public DeOtzi(string linpath) : this(linpath, new DeDataOtzi()) { }
        public DeOtzi(string linpath, DeData data) : base("OTZI", linpath, LineWeight.LineWeight018, data) { }
        public DeOtzi(string ltpath, OT_ZagospodarowanieTerenu feature) : this(ltpath, new DeDataFixedOTZx(feature, "OTZI")) { }
        public DeOtzi(string linpath, PrezentacjaGraficzna feature) : this(linpath, new DeDataFixed_PG(feature, "OTZI")) { }
    }
}
