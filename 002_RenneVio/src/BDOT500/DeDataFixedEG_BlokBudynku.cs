/*
 * Data record that wraps an existing building block instead of a drawn entity. Its geometry is the
 * geometria of FeatureData cast to EGB_BlokBudynku, so it follows the feature and is not
 * recomputed from the drawing.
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
    class DeDataFixedEG_BlokBudynku : DeDataFixedEGB
    {
        public DeDataFixedEG_BlokBudynku(EGB_BlokBudynku bx, string kod) : base(bx, kod)
        {
        }

        private EGB_BlokBudynku Blok
        {
            get
            {
                return this.FeatureData as EGB_BlokBudynku;
            }
        }
      
        public override GeometryBase geometry => Blok.geometria;
    }
}
