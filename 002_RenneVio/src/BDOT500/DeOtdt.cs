/*
 * Draws an OTDT polygon outline at 0.25 mm in the BDOT500 colour. The constructors differ in how
 * the feature data is supplied.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using BDOT500.Services;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    class DeOtdt : DeBDOT500Poligon {
        public DeOtdt() : base(LineWeight.LineWeight025, "OTDT") { 
            Add(new DeBDOT500Color());
        }

        public DeOtdt(DeData data) : base(LineWeight.LineWeight025, "OTDT", data) {
            Add(new DeBDOT500Color());
        }

        /// <summary>
        /// Here the fixed feature data is added as a decorator instead of being passed as DeData.
        /// Because of that, no Save handler is subscribed on this path.
        /// </summary>
        public DeOtdt(OT_Budowle feature) : base(LineWeight.LineWeight025, "OTDT") {
            Add(new DeBDOT500Color());
            Add(new DeDataFixedOTDx(feature, "OTDT"));
        }

        public DeOtdt(PrezentacjaGraficzna feature) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDT")) { }
    }

}
