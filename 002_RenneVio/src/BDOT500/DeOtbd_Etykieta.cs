/*
 * MText label for code OTBD. The DeDataLabel constructor, which the other two chain into, adds the
 * BDOT500 colour and a 1.5 text size.
 */
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeOtbd_Etykieta : DeMTextEtykieta
    {
        public DeOtbd_Etykieta(TextProvider text):
            this(text, new DeDataLabel_OT("OTBD"))
        {
        }
        
        public DeOtbd_Etykieta(TextProvider text, DeDataLabel data) :
            base(text, data, "OTBD")
        {
            this.Add(new DeBDOT500Color());
            this.Add(new DeTextSize(1.5));
        }
        /// <summary>
        /// Uses DeNullDataLabel and stores the transaction after the chained constructor has added
        /// the colour and size.
        /// </summary>
        public DeOtbd_Etykieta(TextProvider text, Transaction tr) :
            this(text, new DeNullDataLabel())
        {
            this.tr = tr;
        }
    }
}
