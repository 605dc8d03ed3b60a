/*
 * Formats the EGOE label through DeEgibDescription, passing 3.5 where the EGKK and EGUG labels
 * pass 2. The constructors taking a transaction start from placeholder text "_" and keep tr. Their
 * data is a fixed presentation or DeNullDataLabel, and the caller sets the text afterwards, as
 * EGOE_PG_drawer does.
 */
using RenneVio.services;
using RenneVio.Decorators;
using RenneVio.BDOT500.EGIB;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class DeEgoe_Description : DeEgibDescription
    {
        public DeEgoe_Description(TextProvider txt) : this(txt, new DeDataLabel_EGB("EGOE"))
        { }

        public DeEgoe_Description(TextProvider txt, DeDataLabel data)
            : base(3.5, txt, data, "EGOE")
        {
        }

        public DeEgoe_Description(PrezentacjaGraficzna pg, Transaction tr) : this(new FixedText("_"), new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGOE"))
        {
            this.tr = tr;
        }

        public DeEgoe_Description(Transaction tr) : this(new FixedText("_"), new DeNullDataLabel())
        {
            this.tr = tr;
        }
    }
}
