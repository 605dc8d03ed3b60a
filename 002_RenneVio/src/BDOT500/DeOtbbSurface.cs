using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Builds an OTBB building: outline at 0.5 mm, an inner polygon with linetype "OTBB_1", and
    /// everything joined into an "OTBB" block on layer RenneVio_OTBB.
    /// </summary>
    class DeOtbbSurface : Decorators.Decorators
    {
        private string linpath;
        public DeItemsJoinAsBlock asBlock;
        private DeLineWeight lineWeight;
        private DeLayer layer;

        public DeOtbbSurface(string linpath)
        {
            this.linpath = linpath;
            this.lineWeight = new DeLineWeight(LineWeight.LineWeight050);
            this.layer = new DeLayer("RenneVio_OTBB");
        }

        /// <summary>
        /// Clearing the decorator list first stops repeated Decorate calls from adding duplicates.
        /// </summary>
        protected virtual void initDecorators()
        {
            this._decorators.Clear();
            this.Add(new DeLinetypeGeneration());
            this.Add(new DeBDOT500Color());
            this.Add(this.layer);

            DeInternalPoligon linDecor = new DeInternalPoligon(1.0, "OTBB_1", this.linpath, LineWeight.LineWeight018);
            linDecor.Add(new DeBDOT500Color());
            Add(linDecor);

            // The block join is added last, so it collects the entity after the outline and the
            // inner polygon have been styled.
            this.asBlock = new DeItemsJoinAsBlock(this,"OTBB");
            this.asBlock.Add(this.layer);
            this.Add(this.asBlock);
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            // The container is added after initDecorators, because the Clear inside it would
            // otherwise remove the container; it goes first, so the outline is the block's first
            // polyline, the one the data reads as the building boundary.
            _decorators.Insert(0, new DeContainer(entity.Id));
            base.Decorate(entity, ref tr);
            return ErrorStatus.OK;
        }
    }
}
