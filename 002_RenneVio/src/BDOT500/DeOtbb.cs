/*
 * Builds an OTBB building surface and saves its data. After the base has built its decorators,
 * data.Save is hooked to the block-join step. The data is therefore written once the outline and
 * the inner polygon have been joined into the OTBB block.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;


namespace RenneVio.BDOT500
{
    class DeOtbb : DeOtbbSurface
    {
        public DeData data;

        public DeOtbb(string linpath, RodzajWgKST rodzaj = default) : this(linpath, new DeDataOtbb(rodzaj)) { }

        public DeOtbb(string linpath, DeData data) : base(linpath) {
            this.data = data;
        }

        protected override void initDecorators() {
            base.initDecorators();
            this.asBlock.DecorationComplete += this.data.Save;
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr) {
            // The base Decorate calls the virtual initDecorators again, which creates a new
            // asBlock. Save is then attached again to the block decorator that is actually used.
            initDecorators();
            base.Decorate(entity,ref tr);
            return ErrorStatus.OK;
        }

    }
}
