/*
 * Decorator chain for OTKB barrier lines. Each Decorate call rebuilds the chain: line weight,
 * colour, linetype generation and a fence from the linetype items path. Then a DeItemsJoinAsBlock
 * named OTKB on layer RenneVio_OTKB is added, and its completion event saves the data. A
 * DeContainer for the decorated entity is appended last, before the base class runs the chain.
 */
using BDOT500.DataModel;
using RenneVio;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    class DeOtkb : Decorators.Decorators
    {
        /// <summary>
        /// Path handed to DeOtkbFence each time the chain is rebuilt.
        /// </summary>
        private string _ltPath;
        /// <summary>
        /// Data whose Save method is hooked to the block join's completion event.
        /// </summary>
        private DeData data;

        /// <summary>
        /// Public so that callers can reach the joined block after drawing; it is replaced on every
        /// Decorate call.
        /// </summary>
        public DeItemsJoinAsBlock asBlock;

        /// <summary>
        /// With no data given, the kind defaults to barieraOchronna.
        /// </summary>
        public DeOtkb(string linetypeItemsPath)
            : this(linetypeItemsPath, new DeDataOTKom(OT_RodzajKomunikacja.barieraOchronna, "OTKB"))
        { }

        public DeOtkb(string linetypeItemsPath, DeData data)
        {
            _ltPath = linetypeItemsPath;
            this.data = data;
        }

        public DeOtkb(string linetypeItemsPath, OT_Komunikacja feature)
            : this(linetypeItemsPath, new DeDataFixedOTKom(feature, "OTKB"))
        { }

        public DeOtkb(string linetypeItemsPath, PrezentacjaGraficzna feature)
            : this(linetypeItemsPath, new DeDataFixed_PG(feature, "OTKB"))
        { }

        protected virtual void initDecorators()
        {
            // Clearing first stops repeated Decorate calls from stacking decorators left from
            // earlier runs.
            _decorators.Clear();
            this.Add(new DeLineWeight(LineWeight.LineWeight018))
                .Add(new DeBDOT500Color())
                .Add(new DeLinetypeGeneration())
                .Add(new DeOtkbFence(_ltPath));
            asBlock = new DeItemsJoinAsBlock(this, "OTKB");
            asBlock.Add(new DeLayer("RenneVio_OTKB"));
            this.Add(asBlock);
            // The data is saved only when the block join reports completion, not when the chain
            // starts.
            asBlock.DecorationComplete += data.Save;
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            // Added after initDecorators, so the container sits last in the list the base class
            // runs.
            _decorators.Add(new DeContainer(entity.ObjectId));
            return base.Decorate(entity, ref tr);
        }
    }
}
