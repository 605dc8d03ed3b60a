/*
 * Defines four data label decorators for the codes OTRS, OTSB, OTSP and OTSZ. Each subclasses
 * DeDataLabel_OT through its parameterless constructor and returns its code as a constant from
 * kod, so two instances of one class always report the same code.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.DataModel;
using RenneVio.services;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    class DeDataLabelOtrs : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTRS";
            }
        }
        public DeDataLabelOtrs() : base() { }
    }

    class DeDataLabelOtsb: DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTSB";
            }
        }
        public DeDataLabelOtsb() : base() { }
    }

    class DeDataLabelOtsp: DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTSP";
            }
        }
        public DeDataLabelOtsp() : base() { }
    }

    class DeDataLabelOtsz: DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTSZ";
            }
        }
        public DeDataLabelOtsz() : base() { }
    }
}
