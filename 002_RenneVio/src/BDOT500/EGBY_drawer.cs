/*
 * Drawer for building blocks under code EGBY; format makes a new DeEgby from Blok on each read.
 */
using BDOT500.DataModel.EGIB;
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class EGBY_drawer : EGB_Blok_drawer
    {
        public EGBY_drawer(EGB_BlokBudynku feature, Transaction tr) : base(feature, tr)
        {

        }

        protected override Decorators.Decorator format {
            get
            {
                return new DeEgby(Blok); 
            }
        }
    }
}
