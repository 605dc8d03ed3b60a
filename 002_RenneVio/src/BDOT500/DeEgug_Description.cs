/*
 * Formats the EGUG label as a DeMTextEtykieta in the contour's colour. Unlike the EGKK and EGOE
 * labels it has no transaction-only constructor. Callers pass text, data and tr together, as
 * EGUG_PG_drawer does with empty text and DeNullDataLabel.
 */
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel;

namespace RenneVio.BDOT500
{
    internal class DeEgug_Description : DeMTextEtykieta
    {
        public DeEgug_Description(TextProvider txt) : this(txt, new DeDataLabel_EGB("EGUG"))
        { }

        public DeEgug_Description(TextProvider txt, DeDataLabel data) : base(2, txt, data, "EGUG")
        {
            Add(new DeColor(0, 128, 0));
        }

        public DeEgug_Description(TextProvider txt, DeDataLabel data, Transaction tr) : this(txt, data)
        {
            this.tr = tr;
        }

        public DeEgug_Description(PrezentacjaGraficzna pg, Transaction tr) : this(new FixedText("_"), new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGUG"), tr)
        {
        }
    }
}
