/*
 * Builds the OTDK polygon decorator with a 0.35 mm weight and rebuilds its decorator list on every
 * Decorate. The list holds an inner polygon at 0.18 mm in BDOT500 colour. Next comes a step that
 * joins the items into an "OTDK_" block on layer RenneVio_OTDK and saves the data when it
 * completes. Last comes a container holding the decorated entity. OTDK_PG_drawer reads asBlock
 * after decoration to find the block reference.
 */
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeOtdk : DeBDOT500Poligon
    {
        /// <summary>
        /// This class assigns the field only in initDecorators, so it stays null until the first
        /// Decorate.
        /// </summary>
        public Decorators.DeItemsJoinAsBlock asBlock;

        public DeOtdk() : this(new DeDataOTRdzB(OT_RodzajBudowli.chlodniaKominowa, "OTDK"))
        {
            
        }

        public DeOtdk(OT_Budowle feature) : this(new DeDataFixedOTDx(feature, "OTDK"))
        {
        }

        public DeOtdk(global::BDOT500.DataModel.PrezentacjaGraficzna feature) : this(new DeDataFixed_OT_PrezentacjaGraficzna(feature, "OTDK")) { }

        public DeOtdk(DeData data) : base(LineWeight.LineWeight035, "OTDK", data)
        {
        }

        protected virtual void initDecorators()
        {
            // Clearing first lets Decorate run again without stacking a second copy of these
            // decorators.
            _decorators.Clear();

            var temp = new DeInternalPoligon(2, LineWeight.LineWeight018, "OTDK");
            temp.Add(new DeBDOT500Color());
            Add(temp);

            asBlock = new Decorators.DeItemsJoinAsBlock(this, "OTDK_");

            asBlock.Add(new Decorators.DeLayer("RenneVio_OTDK"));
            
            Add(asBlock);
            // The save is hooked to the block step, so the data is written when that step reports
            // completion.
            asBlock.DecorationComplete += data.Save;

        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            // The container is added after initDecorators clears the list, so it holds only this
            // call's entity id.
            _decorators.Add(new DeContainer(entity.ObjectId));

            base.Decorate(entity, ref tr);
            return ErrorStatus.OK;
        }
    }
}
