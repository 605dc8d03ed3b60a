/*
 * Defines label decorators for BDOT500 object codes. Each one is a DeDataLabel_OT subclass that
 * differs from the others only in the four-letter constant returned by its kod override. All of
 * them call the parameterless base constructor, so unlike DeDataLabelOtzi they pass no code to the
 * base. DeOtdz_Etykieta is an MText label instead: it combines a text provider, a DeDataLabelOtbz
 * instance and the code string OTDZ, then adds a color and a text size.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeDataLabelOtba : DeDataLabel_OT
    {
        /// <summary>
        /// The getter returns a constant, so every instance of the class reports the same code.
        /// </summary>
        protected override string kod
        {
            get
            {
                return "OTBA";
            }
        }
        public DeDataLabelOtba() : base() { }
    }

    /// <summary>
    /// Same pattern as DeDataLabelOtba with code OTBD; the classes below differ only in their
    /// constant.
    /// </summary>
    class DeDataLabelOtbd : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTBD";
            }
        }
        public DeDataLabelOtbd() : base() { }
    }
    class DeDataLabelOtbl : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTBL";
            }
        }
        public DeDataLabelOtbl() : base() { }
    }

    class DeDataLabelOtbn : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTBN";
            }
        }
        public DeDataLabelOtbn() : base() { }
    }

    class DeDataLabelOtbp : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTBP";
            }
        }
        public DeDataLabelOtbp() : base() { }
    }

    class DeDataLabelOtbr : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTBR";
            }
        }
        public DeDataLabelOtbr() : base() { }
    }

    class DeDataLabelOtby : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTBY";
            }
        }
        public DeDataLabelOtby() : base() { }
    }

    class DeDataLabelOtdb : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTDB";
            }
        }
        public DeDataLabelOtdb() : base() { }
    }

    class DeDataLabelOtdc : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTDC";
            }
        }
        public DeDataLabelOtdc() : base() { }
    }

    /// <summary>
    /// OTDI label, built exactly like its neighbours.
    /// </summary>
    class DeDataLabelOtdi : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTDI";
            }
        }
        public DeDataLabelOtdi() : base() { }
    }

    class DeDataLabelOtdm : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTDM";
            }
        }
        public DeDataLabelOtdm() : base() { }
    }

    class DeDataLabelOtdp : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTDP";
            }
        }
        public DeDataLabelOtdp() : base() { }
    }

    class DeDataLabelOtdr : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTDR";
            }
        }
        public DeDataLabelOtdr() : base() { }
    }

    class DeDataLabelOtds : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTDS";
            }
        }
        public DeDataLabelOtds() : base() { }
    }

    class DeDataLabelOtdw : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTDW";
            }
        }
        public DeDataLabelOtdw() : base() { }
    }

    class DeOtdz_Etykieta : DeMTextEtykieta
    {
        /// <summary>
        /// The base receives the text provider, a new DeDataLabelOtbz and the code string OTDZ.
        /// </summary>
        public DeOtdz_Etykieta(TextProvider text) :
            base(text, new DeDataLabelOtbz(), "OTDZ")
        {
            // Decorators are added after base construction: first the BDOT500 color, then a text
            // size of 1.5.
            this.Add(new DeBDOT500Color());
            this.Add(new RenneVio.services.DeTextSize(1.5));
        }
    }

    /// <summary>
    /// Declared after DeOtdz_Etykieta uses it; declaration order within a namespace has no effect
    /// in C#.
    /// </summary>
    class DeDataLabelOtbz : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTBZ";
            }
        }
        public DeDataLabelOtbz() : base() { }
    }
}
