/*
 * Drawer for building blocks under code EGBZ; format builds a new DeEgbz from Blok and the
 * linetype file on every read.
 */
using BDOT500.DataModel.EGIB;
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class EGBZ_drawer : EGB_Blok_drawer
    {
        
        public EGBZ_drawer(EGB_BlokBudynku feature, Transaction tr): base(feature, tr)
        {
           
        }

        protected override Decorators.Decorator format => new DeEgbz(PlugInApplication.Appdata.LinetypesPath , Blok);
         
    }
}
