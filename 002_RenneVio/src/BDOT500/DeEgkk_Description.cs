/*
 * Formats the EGKK label through DeMTextEtykieta in the contour's colour. The constructors taking
 * a transaction start from placeholder text "_" and store tr. One wraps a given presentation and
 * the other uses DeNullDataLabel as its data.
 */
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel;

namespace RenneVio.BDOT500
{
    internal class DeEgkk_Description : DeMTextEtykieta
    {
        public DeEgkk_Description(TextProvider txt) : this(txt, new DeDataLabel_EGB("EGKK"))
        { }

        public DeEgkk_Description(TextProvider txt, DeDataLabel data) : base(2, txt, data, "EGKK")
        {
            Add(new DeColor(36, 188, 36));
        }
        public DeEgkk_Description(PrezentacjaGraficzna pg, Transaction tr) : this(new FixedText("_"), new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGKK"))
        {
            this.tr = tr;
        }
        public DeEgkk_Description(Transaction tr) : this(new FixedText("_"), new DeNullDataLabel())
        {
            this.tr = tr;
        }
    }
}
