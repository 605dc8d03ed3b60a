/*
 * Builds the OTDM text label decorator, passing 1.5, the fixed text "sm" and the code "OTDM" to
 * the base. Every overload that takes a transaction routes through the (DeDataLabel, Transaction)
 * one, which adds middle-centre attachment and keeps the transaction.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    class DeOtdm_Description : DeBDOT500Description
    {
        public DeOtdm_Description(DeDataLabel data) : base(1.5, new FixedText("sm"), data, "OTDM") { }
        public DeOtdm_Description() : this(new DeDataLabel_OT("OTDM"))
        {

        }

        public DeOtdm_Description(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDM"), tr)
        {
        }

        public DeOtdm_Description(DeDataLabel data, Transaction tr) : this(data)
        {
            Add(new DeTextAttachement(AttachmentPoint.MiddleCenter));
            this.tr = tr;
        }

        /// <summary>
        /// Starts from an empty data label, so the caller supplies the content, as OTDM_PG_drawer
        /// does.
        /// </summary>
        public DeOtdm_Description(Transaction tr) : this(new DeNullDataLabel(), tr) { }
    }

}
