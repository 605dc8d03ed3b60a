/*
 * Draws an OTDZ polygon outline at 0.25 mm. Every constructor chains to the DeData overload, which
 * attaches data.Save to DecorationComplete.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Polygon outline for OTDZ at 0.25 mm; the default building kind is wiezaPrzeciwpozarowa.
    /// </summary>
    class DeOtdz : DeBDOT500Poligon
    {
        public DeOtdz() : this(new DeDataOTRdzB(OT_RodzajBudowli.wiezaPrzeciwpozarowa, "OTDZ")) { }

        public DeOtdz(DeData data) : base(LineWeight.LineWeight025, "OTDZ",data) { }
        public DeOtdz(OT_Budowle feature) : this(new DeDataFixedOTDx(feature, "OTDZ")) { }

        public DeOtdz(PrezentacjaGraficzna feature) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDZ")) { }        
    }
}
