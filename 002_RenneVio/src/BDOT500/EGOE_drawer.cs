/*
 * Draws an existing EGB_ObrebEwidencyjny from its multi-surface, with block names prefixed
 * "EGOE_". When the base reports the drawn entity through DrawComplete, the handler decorates it.
 * It uses a DeEgoe built around the same feature, inside the transaction carried by the event.
 */
using BDOT500.DataModel.EGIB;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel;
using ZWLibrary;
using RenneVio.BDOT500;

namespace RenneVio.BDOT500
{
    internal class EGOE_drawer : OT_MultiSurfaceDrawer
    {
        public EGOE_drawer(EGB_ObrebEwidencyjny feature, Transaction tr)
            : base(feature, tr)
        {
            DrawComplete += OnDrawComplete;
        }

        protected override Decorator format
        {
            get
            {
                return new DeEgoe(
                    PlugInApplication.Appdata.LinetypesPath,
                    ObrebEwidencyjny);
            }
        }

        private EGB_ObrebEwidencyjny ObrebEwidencyjny
        {
            get
            {
                return bn as EGB_ObrebEwidencyjny;
            }
        }

        public override ErrorStatus Draw()
        {
            MultiSurface ms = ObrebEwidencyjny.multiSurface;
            return Draw(ms);
        }

        public override string BlockNamePrefix
        {
            get
            {
                return "EGOE_";
            }
        }

        private void OnDrawComplete(object sender, EntityEventArgs e)
        {
            // format builds a new DeEgoe on each read, so this decoration uses a fresh instance.
            format.Decorate(e.entity, ref e.tr);
        }
    }
}
