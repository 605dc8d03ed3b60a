/*
 * Draws a registration unit's multi-surface and then styles the drawn entity. The constructor
 * registers OnDrawComplete on DrawComplete. Draw passes the unit's multisurface to the base
 * routine, and the handler gives the drawn entity and transaction to format; block names get the
 * prefix EGJE_.
 */
using BDOT500.DataModel.EGIB;
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using BDOT500.DataModel.Geometry;

namespace RenneVio.BDOT500
{
    class EGJE_drawer : OT_MultiSurfaceDrawer
    {
        public EGJE_drawer(EGB_JednostkaEwidencyjna feature, Transaction tr) : base(feature, tr)
        {
            DrawComplete += OnDrawComplete;
        }

        /// <summary>
        /// Unlike EGBU_drawer, no decorator is cached: each read creates a new DeEgje whose data is
        /// a DeDataFixedEG_JE for the unit.
        /// </summary>
        protected override Decorators.Decorator format => new DeEgje(PlugInApplication.Appdata.LinetypesPath, JednostkaEwidencyjna);

        private EGB_JednostkaEwidencyjna JednostkaEwidencyjna
        {
            get
            {
                return bn as EGB_JednostkaEwidencyjna;
            }
        }

       

        public override ErrorStatus Draw()
        {
            MultiSurface surf = JednostkaEwidencyjna.multisurface;
            return Draw(surf);

        }

        public override string BlockNamePrefix => "EGJE_";

        private void OnDrawComplete(object sender, EntityEventArgs e)
        {
            format.Decorate(e.entity, ref e.tr);
        }
    }
}
