/*
 * Adds the BDOT500 colour to the OTBU building decorator from DeBudynek. It also subscribes
 * data.Save to DecorationComplete whenever the base builds its decorators.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.Decorators;


namespace RenneVio.BDOT500
{
    class DeOtbu : DeBudynek
    {
        public DeOtbu(LineWeight lineWeight, string code, DeData data) : base(lineWeight,code, data) {
        }

        public DeOtbu(string linetyp, string linetypepath, LineWeight lineWeight, string code, DeData data) : base(linetyp,linetypepath,lineWeight,code,data) { }

        /// <summary>
        /// Copy constructor; the above-ground and underground variants use it to change only the
        /// linetype.
        /// </summary>
        public DeOtbu(DeOtbu otbu) : base(otbu) { }

        protected override void initDecorators()
        {
            base.initDecorators();
            this.Add(new DeBDOT500Color());
            base.DecorationComplete += data.Save;
        }

    }
}
