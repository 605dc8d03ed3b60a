/*
 * Defines nine data label decorators, one for each code from OTKA through OTKU plus OTRN. Each
 * derives from DeDataLabel_OT, uses its parameterless constructor and overrides kod with a fixed
 * four-letter string, so the classes differ only in that constant.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// The kod constant is the only value this class supplies, so a new code needs only a copy of
    /// this class with another string.
    /// </summary>
    class DeDataLabelOtka : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTKA";
            }
        }
        public DeDataLabelOtka() : base() { }
    }

    class DeDataLabelOtkc : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTKC";
            }
        }
        public DeDataLabelOtkc() : base() { }
    }

    class DeDataLabelOtkg : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTKG";
            }
        }
        public DeDataLabelOtkg() : base() { }
    }

    class DeDataLabelOtki : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTKI";
            }
        }
        public DeDataLabelOtki() : base() { }
    }

    class DeDataLabelOtkj : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTKJ";
            }
        }
        public DeDataLabelOtkj() : base() { }
    }

    /// <summary>
    /// OTKN label, with the same constant-kod shape.
    /// </summary>
    class DeDataLabelOtkn : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTKN";
            }
        }
        public DeDataLabelOtkn() : base() { }
    }

    class DeDataLabelOtkr : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTKR";
            }
        }
        public DeDataLabelOtkr() : base() { }
    }

    class DeDataLabelOtku : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTKU";
            }
        }
        public DeDataLabelOtku() : base() { }
    }

    /// <summary>
    /// OTRN follows the same pattern as the OTK codes above it.
    /// </summary>
    class DeDataLabelOtrn : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTRN";
            }
        }
        public DeDataLabelOtrn() : base() { }
    }

}
