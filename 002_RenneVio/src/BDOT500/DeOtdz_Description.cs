/*
 * Draws an OTDZ label with the fixed text "poż" at size 1.5 on layer RenneVio_OTDZ. Every
 * constructor reaches the first one, so the text is always centred. The transaction overloads also
 * store tr.
 */
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;

namespace RenneVio.BDOT500 {
    class DeOtdz_Description : DeBDOT500Description {
        public DeOtdz_Description(DeDataLabel data) : base(1.5, new FixedText("poż"), data, "OTDZ") {
            this.Add(new DeTextAttachement(AttachmentPoint.MiddleCenter));
        }

        public DeOtdz_Description() : this(new DeDataLabel_OT("OTDZ")) { }
        public DeOtdz_Description(Transaction tr) : this(new DeNullDataLabel(), tr) { }
        public DeOtdz_Description(PrezentacjaGraficzna feature, Transaction tr) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDZ"),tr) { }
        public DeOtdz_Description(DeDataLabel data, Transaction tr) : this(data) { this.tr = tr; }
    }
}
