/*
 * Produces the data record for a building-block outline under a code given at construction.
 * geometry recomputes the outline from the drawn entity through geometryProvider.Boundary on every
 * read. FeatureData passes that geometry and the code to EGB_FeatureDataGenerator and keeps the
 * result only as an EGB_BlokBudynku, giving null for any other type.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.services;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    class DeDataEGBlok : DeData
    {
        private string _kod;
        public DeDataEGBlok(string kod)
        {
            _kod = kod;
        }
        public override GeometryBase geometry
        {
            get
            {
                return geometryProvider.Boundary(e, tr);
            }
        }

        protected override FeatureBase FeatureData
        {
            get
            {
                GeometryBase geom = geometry;
                return EGB_FeatureDataGenerator.Create(kod, geom) as global::BDOT500.DataModel.EGIB.EGB_BlokBudynku;
            }
        }

        protected override string kod => _kod;
    }
}
