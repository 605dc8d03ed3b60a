/*
 * Draws OTKG features from an OT_Komunikacja, styled by DeOtkg with the linetypes path.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class OTKG_drawer : OTKx_Linear_drawer
    {
        public OTKG_drawer(OT_Komunikacja feature, Transaction tr)
            : base(feature, tr)
        {
        }

        /// <summary>
        /// bn is cast to OT_Komunikacja; for any other type the cast yields null.
        /// </summary>
        protected override Decorator format => 
            new DeOtkg(PlugInApplication.Appdata.LinetypesPath, bn as OT_Komunikacja);
    }
}
