/*
 * Draws an above-ground OTBU building with a 0.5 mm outline. The constructors differ only in the
 * data source: new DeDataOtbu of a given kind, a fixed building feature, or a graphic
 * presentation, each under code OTBU.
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
    class DeOtbu_naziemny : DeOtbu
    {
        public DeOtbu_naziemny(RodzajWgKST rodzaj = default) : this(new DeDataOtbu(rodzaj)) { }

        /// <summary>
        /// Copies an existing OTBU and replaces its linetype with a continuous one.
        /// </summary>
        public DeOtbu_naziemny(DeOtbu otbu) : base(otbu) { 
            this.lineType = new DeLinetypeContinous();
        }

        public DeOtbu_naziemny(DeData data) : base(LineWeight.LineWeight050, "OTBU", data) { }

        public DeOtbu_naziemny(OT_BudynekNiewykazanyWEGIB budynek) : this(new DeDataFixedBudynekNiewykazanywEGIB(budynek, "OTBU")) { }

        public DeOtbu_naziemny(PrezentacjaGraficzna budynek) : this(new DeDataFixed_PG(budynek, "OTBU")) { }
    }
}
