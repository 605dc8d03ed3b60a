/*
 * Draws OTKA features from an OT_Komunikacja through OTKx_Linear_drawer, styled by DeOtka over the
 * feature.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class OTKA_drawer : OTKx_Linear_drawer
    {
        public OTKA_drawer(OT_Komunikacja feature, Transaction tr)
            : base(feature, tr)
        { }

        /// <summary>
        /// bn is cast to OT_Komunikacja, giving null for any other type.
        /// </summary>
        protected override Decorator format => 
            new DeOtka(bn as OT_Komunikacja);
    }
}
