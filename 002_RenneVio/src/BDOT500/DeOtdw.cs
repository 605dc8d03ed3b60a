/*
 * Draws an OTDW polygon outline at 0.25 mm under code OTDW. Feature and presentation constructors
 * wrap that input as fixed data.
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
    class DeOtdw : DeBDOT500Poligon
    {
        /// <summary>
        /// The default data uses building kind wiezaWidokowa under code "OTDW".
        /// </summary>
        public DeOtdw() : this(new DeDataOTRdzB(OT_RodzajBudowli.wiezaWidokowa, "OTDW")) { }

        public DeOtdw(OT_Budowle feature) : this(new DeDataFixedOTDx(feature, "OTDW")) { }

        /// <summary>
        /// Every other constructor chains here, so each instance saves its data on
        /// DecorationComplete.
        /// </summary>
        public DeOtdw(DeData data) : base(LineWeight.LineWeight025, "OTDW", data) { }

        public DeOtdw(PrezentacjaGraficzna feature) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDW")) { }

    }
}
