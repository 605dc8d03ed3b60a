/*
 * Builds the OTDI text label decorator, passing 1.5, the fixed text "ib" and the code "OTDI" to
 * the base.
 */
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    class DeOtdi_Description : DeBDOT500Description
    {
        /// <summary>
        /// The default constructor reads label data under the OTDI code.
        /// </summary>
        public DeOtdi_Description():this(new DeDataLabel_OT("OTDI"))
        {

        }

        /// <summary>
        /// Wraps the presentation as label data, then adds middle-centre attachment and stores the
        /// transaction that the drawing step will use.
        /// </summary>
        public DeOtdi_Description(global::BDOT500.DataModel.PrezentacjaGraficzna feature, Transaction tr) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDI"))
        {
            Add(new DeTextAttachement(AttachmentPoint.MiddleCenter));
            this.tr = tr;
        }

        public DeOtdi_Description(DeDataLabel data) : base(1.5, new FixedText("ib"), data, "OTDI")
        {
            
        }
    }
}
