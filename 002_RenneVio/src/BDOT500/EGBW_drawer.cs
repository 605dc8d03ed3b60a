/*
 * Drawer for objects tied to a building under code EGBW. format builds a new DeEgbw from OTZ and
 * the linetype file on each read, so its data is saved when that decorator's decoration completes.
 */
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;
using ZWLibrary;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using RenneVio.EGIB;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    class EGBW_drawer : EGB_ObiektyZwiazane_drawer
    {
        public EGBW_drawer(EGB_ObiektTrwaleZwiazanyZBudynkiem feature, Transaction tr) : base(feature, tr)
        {

        }

        protected override Decorators.Decorator format
        {
            get
            {
                return new DeEgbw(PlugInApplication.Appdata.LinetypesPath, OTZ);
            }
        }
    }
}
