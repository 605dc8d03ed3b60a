/*
 * Draws an OTSW outline as fence symbol pieces joined into one OTSW block. The constructors only
 * store a linetype path and a DeData source, and the default uses the wyciagNarciarski kind. Each
 * Decorate call rebuilds the decorator chain, appends a container for the source entity and runs
 * the base chain. When the block join completes, the data is saved, and asBlock then points at the
 * joined block.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Ice rink outline, drawn as fence-style symbols that are joined into one OTSW block. The
    /// default sport kind is "wyciagNarciarski".
    /// </summary>
    internal class DeOtsw : Decorators.Decorators
    {
        string _ltPath;
        /// <summary>
        /// Replaced on every Decorate call, so it refers to the block from the most recent
        /// decoration.
        /// </summary>
        public DeItemsJoinAsBlock asBlock;
        private DeData data;

        public DeOtsw(string linetypeItemsPath) : this(linetypeItemsPath, new DeDataOTSp(OT_RodzajObiektuSport.wyciagNarciarski, "OTSW"))
        {
        }
        public DeOtsw(string linetypeItemsPath, DeData data)
        {
            _ltPath = linetypeItemsPath;
            this.data = data;
        }
        public DeOtsw(string linetypeItemsPath, OT_SportIRekreacja sport):this(linetypeItemsPath,new DeDataFixedOTSx(sport, "OTSW"))
        {

        }
        public DeOtsw(string linetypeItemsPath, PrezentacjaGraficzna pg) : this(linetypeItemsPath, new DeDataFixed_PG(pg, "OTSW"))
        {

        }

        /// <summary>
        /// The chain is rebuilt before the container is appended, so the container always sits
        /// after asBlock in the list.
        /// </summary>
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            _decorators.Add(new DeContainer(entity.ObjectId));
            return base.Decorate(entity, ref tr);
        }
        protected virtual void initDecorators()
        {
            // Clearing first stops repeated Decorate calls from stacking decorators from earlier
            // runs.
            _decorators.Clear();
            Add(new DeLineWeight(ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight018));
            Add(new DeBDOT500Color());
            Add(new DeOtswFence(_ltPath));
            // The layer is set on the pieces and again on the joined block, so both end up on
            // RenneVio_OTSW.
            Add(new DeLayer("RenneVio_OTSW"));

            asBlock = new DeItemsJoinAsBlock(this,"OTSW");
            asBlock.Add(new DeLayer("RenneVio_OTSW"));
            Add(asBlock);
            // Attaches the save to the new asBlock, so the data is saved once the joined block is
            // complete.
            asBlock.DecorationComplete += data.Save;
        }
    }
    internal class DeOtswFence : DeFence
    {
        /// <summary>
        /// Passes 10 to DeFence where the OTOO fence passes 15, and uses OTSW as the symbol
        /// template.
        /// </summary>
        public DeOtswFence(string linetypeItemsPath) : base(linetypeItemsPath, 10)
        {
        }
        protected override string SymbolTemplate
        {
            get => "OTSW";
        }
    }
}
