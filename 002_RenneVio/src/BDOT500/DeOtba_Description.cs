/*
 * Description decorator for code OTBA; each constructor passes 2.0, a text provider, a label data
 * object and the code to DeBDOT500Description.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    class DeOtba_Description : DeBDOT500Description
    {
        #region Constructors       
        /// <summary>
        /// Uses default DeDataLabel_OT data and leaves the transaction field unset.
        /// </summary>
        public DeOtba_Description(TextProvider txt)
            :base(2.0, txt, new DeDataLabel_OT("OTBA"), "OTBA")
        {
        }
        
        public DeOtba_Description(TextProvider txt, PrezentacjaGraficzna feature, Transaction tr):
            this(txt, new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTBA"), tr)
        {
            
        }
        
        public DeOtba_Description(TextProvider txt, DeDataLabel data, Transaction tr):
            base(2.0, txt, data, "OTBA")
        {
            // Keeps the caller's transaction in the inherited tr field.
            this.tr = tr;
        }
        #endregion Constructors

       
    }
}
