/*
 * Handles OTDN features. The factory picks a polygon drawer for polygon geometry and the plain
 * drawer otherwise. DeOtdnLine rebuilds its chain on each Decorate: a hidden axis clone with a
 * BDOT500 marker, then a multiline with OTDN symbols, then colour and 0.18 mm formatting. After
 * that comes a join into an "OTDN" block on layer RenneVio_OTDN that saves the data, and finally
 * an eraser. Its entity lookup and data-store lookup both return that block's id.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Drawers;
using Polygon = BDOT500.DataModel.Geometry.Polygon;

namespace RenneVio.BDOT500
{
    public class OTDN_drawersFactory
    {
        public static FeatureDrawer Create(OT_Budowle budowla, ZwSoft.ZwCAD.DatabaseServices.Transaction tr)
        {
            // Only the runtime type of the geometry decides, so a null geometria fails the test
            // and goes to OTDN_drawer.
            if (budowla.geometria is Polygon)
                return new OTDN_Polygon_drawer(budowla, tr);
            
            return new OTDN_drawer(budowla, tr);
        }
    }

    class DeOtdnLine : Decorators.Decorators, IDataStore, EntityProvider
    {
        /// <summary>
        /// Null until the first Decorate runs initDecorators, so Get and DataStore need a prior
        /// Decorate.
        /// </summary>
        private Decorators.DeItemsJoinAsBlock asBlock;
        private DeCloneAsHiddenAxis axis;
        private DeData data;

        /// <summary>
        /// With no argument, the data is read from the drawing for the scianaOporowa construction
        /// kind.
        /// </summary>
        public DeOtdnLine() : this(new DeDataOTRdzB(OT_RodzajBudowli.scianaOporowa, "OTDN"))
        {
            
        }

        public DeOtdnLine(DeData data)
        {
            this.data = data;
        }

        public DeOtdnLine(OT_Budowle feature):this(new DeDataFixedOTDx(feature,"OTDN")) { }

        public DeOtdnLine(global::BDOT500.DataModel.PrezentacjaGraficzna feature) : this(new DeDataFixed_PG(feature, "OTDN")) { }

        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Decorate(ZwSoft.ZwCAD.DatabaseServices.Entity entity, ref ZwSoft.ZwCAD.DatabaseServices.Transaction tr)
        {
            initDecorators();

            return base.Decorate(entity, ref tr);
        }
        protected virtual void initDecorators()
        {
            // Clearing lets a repeated Decorate start from a fresh list instead of appending a
            // second chain.
            _decorators.Clear();

            axis = new DeCloneAsHiddenAxis();
            axis.Add(new RenneVio.BDOT500.DeBDOT500AxisMarker());

            Add(axis);

            Add(new DeOtdnFormat());
            
            
            // The formatter is given this whole chain and carries colour and a 0.18 mm weight.
            DeFormater deFormater = new DeFormater(this);
            deFormater.Add(new DeBDOT500Color());
            deFormater.Add(new RenneVio.Decorators.DeLineWeight(ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight018));

            Add(deFormater);

            asBlock = new Decorators.DeItemsJoinAsBlock(this, "OTDN");
            asBlock.Add(new DeBDOT500Color());
            asBlock.Add(new RenneVio.Decorators.DeLayer("RenneVio_OTDN"));
            Add(asBlock);

            // The save is hooked to the block step, so the data is stored when the block step
            // completes.
            asBlock.DecorationComplete += data.Save;

            Add(new DeEraser());
        }

        //EntityProvider
        public ZwSoft.ZwCAD.DatabaseServices.ObjectId Get()
        {
            return asBlock.Reference.ObjectId;
        }

        /// <summary>
        /// Returns the same id as Get, and it also depends on asBlock being set.
        /// </summary>
        public ZwSoft.ZwCAD.DatabaseServices.ObjectId DataStore => asBlock.Reference.ObjectId;
    }

    /// <summary>
    /// Groups a single multiline with the OTDN symbols.
    /// </summary>
    class DeOtdnFormat : Decorators.Decorators
    {
        public DeOtdnFormat()
        {
            Add(new DeMultiline(1,"OTDN"));
            Add(new DeOtdnSymbols());
        }

        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Decorate(ZwSoft.ZwCAD.DatabaseServices.Entity entity, ref ZwSoft.ZwCAD.DatabaseServices.Transaction tr)
        {
            // Before decorating, each child gets the entity's owning block as its Space.
            _decorators.ForEach(d=> { d.Space = entity.BlockId; });
            return base.Decorate(entity, ref tr);
        }
    }

    
}
