/*
 * Data record that wraps an existing registration unit under the fixed code EGJE. Its geometry is
 * the multisurface of FeatureData cast to EGB_JednostkaEwidencyjna, read from the feature rather
 * than from a drawn entity.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.EGIB;
using RenneVio.services;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    class DeDataFixedEG_JE : DeDataFixedEGB
    {
        public DeDataFixedEG_JE(EGB_JednostkaEwidencyjna je) : base(je, "EGJE")
        {
        }

        private EGB_JednostkaEwidencyjna JednostkaEwidencyjna
        {
            get
            {
                return this.FeatureData as EGB_JednostkaEwidencyjna;
            }
        }

        public override GeometryBase geometry => JednostkaEwidencyjna.multisurface;
    }
}
