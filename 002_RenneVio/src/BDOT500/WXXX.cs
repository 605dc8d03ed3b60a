/*
 * Defines seven data label decorators for the codes OTWI, OTWJ, OTWL, OTWM, OTWO, OTWP and OTWS.
 * Each subclasses DeDataLabel_OT with its parameterless constructor and overrides kod with a fixed
 * string, and the classes carry no other state or behavior.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.DataModel;
using RenneVio.services;
using RenneVio.Decorators;

namespace RenneVio.BDOT500
{
    class DeDataLabelOtwi : DeDataLabel_OT
    {
        /// <summary>
        /// A read-only constant, so the code cannot change per instance or be set from outside.
        /// </summary>
        protected override string kod
        {
            get
            {
                return "OTWI";
            }
        }
        public DeDataLabelOtwi() : base() { }
    }

    class DeDataLabelOtwj : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTWJ";
            }
        }
        public DeDataLabelOtwj() : base() { }
    }

    class DeDataLabelOtwl : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTWL";
            }
        }
        public DeDataLabelOtwl() : base() { }
    }

    class DeDataLabelOtwm : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTWM";
            }
        }
        public DeDataLabelOtwm() : base() { }
    }

    /// <summary>
    /// OTWO, like the rest, differs from its neighbours only in the returned string.
    /// </summary>
    class DeDataLabelOtwo : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTWO";
            }
        }
        public DeDataLabelOtwo() : base() { }
    }

    class DeDataLabelOtwp : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTWP";
            }
        }
        public DeDataLabelOtwp() : base() { }
    }

    class DeDataLabelOtws : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTWS";
            }
        }
        public DeDataLabelOtws() : base() { }
    }
}
