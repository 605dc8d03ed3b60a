/*
 * Draws OTKB barriers from an OT_Komunikacja, styled by DeOtkb with the linetype parts templates
 * path.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class OTKB_drawer : OTKx_Linear_drawer
    {
        public OTKB_drawer(OT_Komunikacja feature, Transaction tr)
            : base(feature, tr)
        { }

        /// <summary>
        /// bn is cast to OT_Komunikacja; for any other type the cast yields null.
        /// </summary>
        protected override Decorator format => 
            new DeOtkb(PlugInApplication.Appdata.LinetypesPartsTemplates, bn as OT_Komunikacja);
    }
}
