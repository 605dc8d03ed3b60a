/*
 * Base for fence-style symbols whose items are joined into one block, placed on a layer named
 * "RenneVio_" plus the symbol name, with the SUEx colour. Decorate queues the data decorator,
 * rebuilds the decorator list, then adds a container for the entity before the base runs. When the
 * block is finished its data is saved, and DataStore exposes the block reference where that data
 * lives.
 */
using BDOT500.Model;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    abstract class DeGESUTFence : DeFence, IDataStore
    {
        public DeData data;
        protected DeItemsJoinAsBlock asBlock;

        public DeGESUTFence(string linetypeItemsPath, double step, DeData data) : base(linetypeItemsPath, step)
        {
            this.data = data;
        }

        protected virtual void initDecorators()
        {
            be.Clear();
            _decorators.Clear();

            asBlock = new DeItemsJoinAsBlock(this, BlockName);
            asBlock.Add(new DeLayer("RenneVio_" + SymbolName));

            Add(new DeSUExColor());
            Add(asBlock);

            asBlock.DecorationComplete += data.Save;
        }

        protected virtual string BlockName
        {
            get
            {
                return SymbolName;
            }
        }

        protected abstract string SymbolName { get; set; }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            if (data != null)
            {
                _decorators.Add(data);
            }

            initDecorators();
            _decorators.Add(new DeContainer(entity.ObjectId));
            return base.Decorate(entity, ref tr);
        }

        #region IDataStore Members

        public ObjectId DataStore
        {
            // Valid only after Decorate has run, because asBlock is created there.
            get { return asBlock.Reference.ObjectId; }
        }

        #endregion
    }
}
