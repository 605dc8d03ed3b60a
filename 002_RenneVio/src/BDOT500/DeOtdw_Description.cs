/*
 * Builds the OTDW label from a given label data. The overloads that take a transaction also centre
 * the text and keep that transaction.
 */
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;

namespace RenneVio.BDOT500 {
    /// <summary>
    /// Text label for OTDW with the fixed text "wid" at size 1.5, on layer RenneVio_OTDW.
    /// </summary>
    class DeOtdw_Description : DeBDOT500Description {
        public DeOtdw_Description(DeDataLabel data) : base(1.5, new FixedText("wid"), data, "OTDW") { }

        /// <summary>
        /// Without a transaction, the label data is DeDataLabel_OT for OTDW.
        /// </summary>
        public DeOtdw_Description() : this(new DeDataLabel_OT("OTDW")) { }
        public DeOtdw_Description(PrezentacjaGraficzna feature, Transaction tr) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDW"), tr) { }
        public DeOtdw_Description(Transaction tr) : this(new DeNullDataLabel(), tr) { }
        /// <summary>
        /// Only this path adds the MiddleCenter attachment; the presentation and null-data
        /// overloads reach it by chaining.
        /// </summary>
        public DeOtdw_Description(DeDataLabel data, Transaction tr) : this(data) {
            Add(new DeTextAttachement(AttachmentPoint.MiddleCenter));
            this.tr = tr;
        }
    }
}
