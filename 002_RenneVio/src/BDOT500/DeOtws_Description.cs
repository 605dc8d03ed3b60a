/*
 * Builds the OTWS description label, passing 2.5 and the OTWS code to the base. By default its
 * label data is OTWS-tagged OT label data.
 */
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class DeOtws_Description : DeOtwxDescription
    {
        public DeOtws_Description(TextProvider text)
            : this(text, new DeDataLabel_OT("OTWS"))
        { }
        public DeOtws_Description(TextProvider text, DeDataLabel data)
            : base(2.5, text, data, "OTWS") { }

        /// <summary>
        /// This variant uses null label data and stores the transaction in tr once base
        /// construction is done.
        /// </summary>
        public DeOtws_Description(TextProvider text, Transaction tr)
            : this(text, new DeNullDataLabel())
        { this.tr = tr; }
    }
}
