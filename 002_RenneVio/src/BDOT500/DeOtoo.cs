/*
 * Draws a fence as symbol pieces along an entity and joins them into one OTOO block on layer
 * RenneVio_OTOO. The constructors only store a linetype path and a DeData source. Each Decorate
 * call rebuilds the whole decorator chain with initDecorators, appends a container for the source
 * entity, then runs the base chain. When the block join completes, its event saves the feature
 * data, and drawers then read asBlock to find the block reference.
 */
using BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
namespace RenneVio.BDOT500
{
    /// <summary>
    /// Klasa odpowiedzialna za symbolicze odwzorowanie ogrodzenia
    /// </summary>
    internal class DeOtoo : Decorators.Decorators
    {
        private string _ltPath;
        private DeData data;

        /// <summary>
        /// Replaced by a new instance on every Decorate call, so read it only after the current
        /// decoration has run.
        /// </summary>
        public DeItemsJoinAsBlock asBlock;
        /// <summary>
        /// default(OT_RodzajOgrodzenia) is the enum's zero value, which is used when no fence
        /// feature is supplied.
        /// </summary>
        public DeOtoo(string ltPath):this(ltPath,new DeDataOTOx(default(OT_RodzajOgrodzenia), "OTOO"))
        {
        }
        public DeOtoo(string ltPath, OT_Ogrodzenia feature):this(ltPath,new DeDataFixedOTOx(feature, "OTOO"))
        {
        }
        public DeOtoo(string ltPath, PrezentacjaGraficzna feature) : this(ltPath, new DeDataFixed_PG(feature, "OTOO"))
        {
        }
        public DeOtoo(string linetypeItemsPath, DeData data)
        {
            this.data = data;
            _ltPath = linetypeItemsPath;
        }
        protected virtual void initDecorators()
        {
            // Clearing first keeps repeated Decorate calls on the same object from stacking
            // decorators left over from earlier runs.
            _decorators.Clear();
            Add(new DeLineWeight(LineWeight.LineWeight035));
            Add(new DeBDOT500Color());
            Add(new DeOtooFence(_ltPath));
            Add(new DeBDOT500AxisMarker());
            Add(new DeLinetypeGeneration());
            asBlock = new DeItemsJoinAsBlock(this, "OTOO");
            asBlock.Add(new DeLayer("RenneVio_OTOO"));
            Add(asBlock);
            // The save handler is attached to the fresh asBlock, so data is saved when the joined
            // block is finished.
            asBlock.DecorationComplete += data.Save;
        }


        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            // Appended straight to _decorators after initDecorators, so the container for the
            // source entity sits last in the list.
            _decorators.Add(new DeContainer(entity.ObjectId));
            return base.Decorate(entity, ref tr);
        }
    }
}
