/*
 * Draws SUKL sewer devices of kind odwodnienieLiniowe as repeated symbols along a line and reads
 * their geometry back as a boundary. DeSukl rebuilds its whole decorator chain on every Decorate
 * call. The chain is a hidden copy of the axis with a marker, the fence symbols, colour and line
 * weight, a join of the pieces into one block, and an eraser. When the block is complete, the
 * device data is saved and the drawn list is replaced by the block's id.
 */
namespace RenneVio.BDOT500
{
    using System;
    using global::BDOT500.DataModel;
    using global::BDOT500.DataModel.GESUT;
    using global::BDOT500.ProjektMapy;
    using RenneVio.Decorators;
    using RenneVio.services;
    using ZWLibrary;
    using ZwSoft.ZwCAD.DatabaseServices;
    using ZwSoft.ZwCAD.Runtime;

    /// <summary>
    /// Connecting collector (SUKL) drawn as a fence-style linetype; the pieces are joined into one
    /// block on layer RenneVio_SUKL.
    /// </summary>
    internal class DeSukl :Decorators
    {
        /// <summary>
        /// Set only by initDecorators, so it is null until Decorate has run once.
        /// </summary>
        public DeItemsJoinAsBlock asBlock;

        private DeCloneAsHiddenAxis axis;

        private DeData data;

        private string _ltPath;

        public DeSukl(string linetypeItemsPath)
            : this(linetypeItemsPath, new DeDataSukl())
        {
        }

        public DeSukl(string linetypeItemsPath, DeData data)
        {
            _ltPath = linetypeItemsPath;
            this.data = data;
        }

        public DeSukl(GES_UrzadzeniaSiecKanalizacyjna feature, string linetypeItemsPath)
            : this(linetypeItemsPath, new DeDataFixedGESSUK(feature, "SUKL"))
        {
        }

        public DeSukl(PrezentacjaGraficzna pg, string linetypeItemsPath)
            : this(linetypeItemsPath, new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUKL"))
        {
        }

        /// <summary>
        /// Clears _decorators first, so a second Decorate call does not add a second set. Each call
        /// builds a new axis and a new asBlock.
        /// </summary>
        protected virtual void initDecorators()
        {
            this._decorators.Clear();
            this.axis = new DeCloneAsHiddenAxis();
            this.axis.Add(new DeBDOT500AxisMarker());
            this.Add(this.axis);

            this.Add(new DeSuklFence(_ltPath));

            var formater = new DeFormater(this);
            formater.Add(new DeBDOT500Color());
            formater.Add(new DeLineWeight(LineWeight.LineWeight018));
            this.Add(formater);  

            this.asBlock = new DeItemsJoinAsBlock(this, "SUKL");
            this.asBlock.Add(new DeBDOT500Color());
            this.asBlock.Add(new DeLayer("RenneVio_SUKL"));
            this.Add(this.asBlock);

            // The handlers are attached to the new asBlock and run in subscription order:
            // data.Save first, then replaceDrawn.
            this.asBlock.DecorationComplete += this.data.Save;
            this.asBlock.DecorationComplete += this.replaceDrawn;
            this.Add(new DeEraser());
        }

        /// <summary>
        /// Drops the ids of the separate pieces and keeps only the joined block reference, so Drawn
        /// ends with exactly one id.
        /// </summary>
        private void replaceDrawn(object sender, EventArgs e)
        {
            this.Drawn.Clear();
            this.Drawn.Add(this.asBlock.Reference.ObjectId);
        }

        /// <summary>
        /// Rebuilds the chain before delegating, so the decorators always reflect the current data
        /// and linetype path.
        /// </summary>
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            this.initDecorators();

            return base.Decorate(entity, ref tr);
        }
    }

    internal class DeSuklFence : DeFence
    {
        /// <summary>
        /// The base receives 0.7 scaled by the project's ScaleMultiplier; for example, a multiplier
        /// of 2 gives 1.4.
        /// </summary>
        public DeSuklFence(string linetypeItemsPath) :base(linetypeItemsPath, 0.7 * RenneVio_project.Settings.ScaleMultiplier)
        { 
        }

        protected override string SymbolTemplate
        {
            get { return "SUKL"; }
        }
        /// <summary>
        /// A fixed 0.35, half of the unscaled 0.7, and it is not multiplied by ScaleMultiplier.
        /// </summary>
        protected override double StartDist
        {
            get { return 0.35; }
        }
    }

    internal class DeDataSukl : DeDataGESSUKx
    {
        public DeDataSukl()
            : base(GES_RodzajUrzadzKanal.odwodnienieLiniowe, "SUKL")
        {
        }

        protected override string kod
        {
            get { return "SUKL"; }
        }

        public override global::BDOT500.DataModel.Geometry.GeometryBase geometry
        {
            // Unlike the other data classes, this one does no entity type test. The boundary is
            // taken straight from the entity inside the current transaction.
            get { return this.geometryProvider.Boundary(this.e, this.tr); }
        }
    }

    internal class SUKL_drawer : SUKx_Linear_drawer
    {
        public SUKL_drawer(GES_UrzadzeniaSiecKanalizacyjna feature, Transaction tr)
            : base(feature, tr)
        {
        }

        protected override Decorator format
        {
            // The linetype parts path comes from application data, and the `as` cast passes null
            // on if bn is not a sewer device.
            get { return new DeSukl(this.bn as GES_UrzadzeniaSiecKanalizacyjna, PlugInApplication.Appdata.LinetypesPartsTemplates); }
        }
    }
}
