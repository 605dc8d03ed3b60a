/*
 * Builds the OTDC text label decorator, passing 1.5, the fixed text "cis" and the code "OTDC" to
 * the base.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    class DeOtdc_Description : DeBDOT500Description
    {
        public DeOtdc_Description() : this(new DeDataLabel_OT("OTDC"))
        {

        }

        /// <summary>
        /// The data comes from DeNullDataLabel, so the caller must set the content, as
        /// OTDC_PG_drawer does. This form also adds middle-centre attachment and keeps the
        /// transaction.
        /// </summary>
        public DeOtdc_Description(Transaction tr) : this(new DeNullDataLabel())
        {
            Add(new DeTextAttachement(AttachmentPoint.MiddleCenter));
            this.tr = tr;
        }

        public DeOtdc_Description(DeDataLabel data) : base(1.5, new FixedText("cis"), data, "OTDC")
        {
            
        }

    }
}
