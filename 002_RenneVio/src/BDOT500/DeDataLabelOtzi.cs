/*
 * Defines the OTZI data label, which passes its code both to the base constructor and through the
 * kod override.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.DataModel;
using RenneVio.services;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    class DeDataLabelOtzi : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTZI";
            }
        }
        public DeDataLabelOtzi() : base("OTZI") { }
    }
}
