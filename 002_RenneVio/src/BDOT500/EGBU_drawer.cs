/*
 * Draws a building's multi-surface and then styles the drawn entity. Draw hands the building's
 * geometria to the base drawing routine. The handler registered on DrawComplete in the constructor
 * passes the resulting entity and transaction to the format decorator; block names get the prefix
 * EGBU_.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using System;
using RenneVio.EGIB;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    class EGBU_drawer : OT_MultiSurfaceDrawer
    {
        private Decorators.Decorator _format;
        public EGBU_drawer(EGB_Budynek feature, Transaction tr) : base(feature, tr)
        {
            DrawComplete += new EventHandler<EntityEventArgs>(OnDrawComplete);
        }

        protected override Decorators.Decorator format
        {
            get
            {
                // The decorator is chosen on first use and then kept, so every later decoration
                // reuses it. Buildings with more than 0 floors above ground get the above-ground
                // style; the rest, for example with 0 floors, get the underground style with the
                // linetype file.
                if(_format == null)
                {
                    if(Budynek.liczbaKondygnacjiNadziemnych > 0)
                    {
                        _format = new DeEgbu_naziemny(Budynek);
                    }
                    else
                    {
                        _format = new DeEgbu_podziemny(PlugInApplication.Appdata.LinetypesPath, Budynek);
                    }
                     
                }
                return _format;
            }

        }

        private EGB_Budynek Budynek
        {
            get
            {
                return bn as EGB_Budynek;
          
            }
        }
      
        public override ErrorStatus Draw()
        {
           return  Draw(Budynek.geometria);
        }

        public override string BlockNamePrefix => "EGBU_";

        private void OnDrawComplete(object sender, EntityEventArgs e)
        {
            // The transaction is passed by reference, so the decorator may replace it and the
            // event args then hold the new one.
            format.Decorate(e.entity, ref e.tr);
        }
    }
}
