/*
 * On each Decorate call the children are rebuilt and then run against the entity. They run in
 * order: the outline, the inner polygon, the block join, and finally a container for the entity.
 * The data's Save handler is attached to the block's completion, so data is saved once the joined
 * block exists.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.Services;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Terrace decorator. It draws an outline and an inner polygon, then joins them into one block
    /// on layer RenneVio_EGBT.
    /// </summary>
    class DeEgbt: Decorators.Decorators
    {
        /// <summary>
        /// Public so that the PG drawers can read the joined block's reference when decoration
        /// completes.
        /// </summary>
        public Decorators.DeItemsJoinAsBlock asBlock;
        private DeData data;

        public DeEgbt() : this(new DeDataEGBT()) { }
        public DeEgbt(DeData data) {
            this.data = data;
        }
        public DeEgbt(EGB_ObiektTrwaleZwiazanyZBudynkiem otz)
            : this(new DeDataFixedEG_ObiektZwiazany(otz, "EGBT"))
        {
            
        }

		public DeEgbt(PrezentacjaGraficzna pg)
            : this(new DeDataFixed_EGB_PrezentacjaGraficzna(pg,"EGBT"))
        {
            
        }

        protected virtual void initDecorators()
        {
            //hatch
            _decorators.Clear();
            DeInternalPoligon h = new DeInternalPoligon(1,LineWeight.LineWeight018, "EGBT");
            h.Add(new DeColor(0, 0, 0));
            // boundaries
            DePoligon b = new DePoligon(LineWeight.LineWeight018, "EGBT");
            b.Add(new DeColor(0, 0, 0));

            Add(b);
            Add(h);
            asBlock = new Decorators.DeItemsJoinAsBlock(this, "EGBT");
            asBlock.Add(new DeLayer("RenneVio_EGBT"));
            Add(asBlock);
            // asBlock is a new object on every call, so Save is attached to the current block
            // only.
            asBlock.DecorationComplete += data.Save;
        }

       
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            // Added after initDecorators, so the container comes after the block join.
            _decorators.Add(new DeContainer(entity.ObjectId));
 	        return base.Decorate(entity, ref tr);
        }
    }
}
