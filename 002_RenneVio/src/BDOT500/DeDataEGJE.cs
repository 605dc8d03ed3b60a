/*
 * Builds the data record for a registration unit under the fixed code EGJE. The drawn entity is
 * read as a Polyline and turned into a multi-surface. FeatureData passes that multi-surface to
 * EGB_FeatureDataGenerator and keeps the result only as an EGB_JednostkaEwidencyjna.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.services;
using RenneVio.services.CRC;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeDataEGJE : DeData
    {
        public override GeometryBase geometry
        {
            get
            {
                // An entity that is not a Polyline is passed on as null.
                Polyline boundary = e as Polyline;

                return geometryProvider.MultiSurface(boundary);

            }
        }

        protected override FeatureBase FeatureData
        {
            get
            {
                GeometryBase geom = geometry;
                return EGB_FeatureDataGenerator.Create(kod, geom) as global::BDOT500.DataModel.EGIB.EGB_JednostkaEwidencyjna;
            }
        }

        protected override string kod => "EGJE";
    }
}
