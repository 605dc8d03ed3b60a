/*
 * Draws an EGBN building block from an EGB_BlokBudynku. format returns a new DeEgbn over the block
 * on every read.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.BDOT500.EGIB;
using RenneVio.EGIB;
using RenneVio.services;


namespace RenneVio.BDOT500
{
    class EGBN_drawer : EGB_Blok_drawer
    {
        #region Constructors (1) 

        public EGBN_drawer(EGB_BlokBudynku feature, Transaction tr)
            : base(feature, tr) { }

        #endregion Constructors 

        protected override Decorators.Decorator format {
            get {
                
                   return  new DeEgbn(Blok); 
                
            }
        }

    }
}
