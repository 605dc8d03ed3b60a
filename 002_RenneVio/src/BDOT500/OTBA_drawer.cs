/*
 * Linear drawer whose format is a new DeOtba built from the linetypes path and bn taken as
 * OT_BlokBudynku.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
namespace RenneVio.BDOT500
{
    class OTBA_drawer:OTBx_Linear_drawer
    {
        public OTBA_drawer(OT_BlokBudynku feature, Transaction tr):
            base(feature, tr)
        {
            
        }
        protected override Decorator format
        {
            get
            {
                return new DeOtba(PlugInApplication.Appdata.LinetypesPath, bn as OT_BlokBudynku);
            }
        }
    }
}
