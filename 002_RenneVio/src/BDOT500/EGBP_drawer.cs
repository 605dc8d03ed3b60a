/*
 * Draws an EGBP building block from an EGB_BlokBudynku. A new DeEgbp with the application's
 * linetype path is built each time format is read.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using RenneVio.BDOT500.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class EGBP_drawer : EGB_Blok_drawer
    {
        #region Constructors (1) 

        public EGBP_drawer(EGB_BlokBudynku feature, Transaction tr)
            : base(feature, tr) { }

        #endregion Constructors 

        protected override Decorators.Decorator format {
            get {
                return new DeEgbp(PlugInApplication.Appdata.LinetypesPath, Blok);
            }
        }

    }
}
