/*
 * Base drawer for an OT_Skarpa or OT_Wody feature drawn as two polylines. Draw first adds the top
 * and bottom lines from the feature's coordinates and keeps their ids in Top and Bottom. It then
 * hands both ids to the DeSlope format, which decorates without an entity and yields a block.
 * Drawn records that block's reference. Any failing step stops Draw with its status.
 */
namespace RenneVio.BDOT500
{
    using global::BDOT500.DataModel;
    using ZwSoft.ZwCAD.DatabaseServices;
    using ZwSoft.ZwCAD.Runtime;
    using ZWLibrary;

    abstract class OT_Skarpa_drawer : OT_Linear_drawer
    {
        public ObjectId Top;
        public ObjectId Bottom;
        FeatureBase skarpa { get { return bn; } }

        protected OT_Skarpa_drawer(FeatureBase feature, Transaction tr) : base(feature, tr)
        {

        }

        public override ErrorStatus Draw()
        {
            var es = DrawTop();
            if (es != ErrorStatus.OK) return es;
            es = DrawBottom();
            if (es != ErrorStatus.OK) return es;

            var f = format as DeSlope;
            f.Top = Top;
            f.Bottom = Bottom;

            // The ids are stored on the decorator just before this call, and no entity is passed.
            es = f.Decorate(null, ref Tr);
            if (es != ErrorStatus.OK) return es;

            // Only the block reference is recorded here, not the two polylines drawn earlier.
            Drawn.Add(f.asBlock.Reference.ObjectId);
            return ErrorStatus.OK;
        }

        private ErrorStatus DrawTop()
        {
            Polyline o = null;
            // Starting from NotApplicable means a feature that is neither OT_Skarpa nor OT_Wody
            // makes Draw return NotApplicable before anything is drawn.
            var es = ErrorStatus.NotApplicable;
            if (skarpa is OT_Skarpa)
            {
                var sk = skarpa as OT_Skarpa;
                es = ZWDrawer.AddPolyline(Coordinates(sk.TopCoordinates()), Tr, out o);
            }
            else if (skarpa is OT_Wody)
            {
                var wo = skarpa as OT_Wody;
                es = ZWDrawer.AddPolyline(Coordinates(wo.TopCoordinates()), Tr, out o);
            }
            if (es != ErrorStatus.OK) return es;

            Top = o.Id;

            return ErrorStatus.OK;
        }

        private ErrorStatus DrawBottom()
        {
            Polyline o = null;
            var es = ErrorStatus.NotApplicable; ;
            if(skarpa is OT_Skarpa)
            {
                var sk = skarpa as OT_Skarpa;
                es = ZWDrawer.AddPolyline(Coordinates(sk.BottomCoordinates()), Tr, out o);
            }
            else if(skarpa is OT_Wody)
            {
                var wo = skarpa as OT_Wody;
                es = ZWDrawer.AddPolyline(Coordinates(wo.BottomCoordinates()), Tr, out o);
            }
            if (es != ErrorStatus.OK) return es;

            Bottom = o.Id;

            return ErrorStatus.OK;
        }
    }
}
