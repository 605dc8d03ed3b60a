/*
 * Supplies the feature data for code EGKK in two ways. DeDataEGKK builds a fresh
 * EGB_KonturKlasyfikacyjny from the boundary of the drawn entity. DeDataFixedEG_KK wraps an
 * existing contour passed to its constructor and reads its polygon. Both plug into the DeData
 * base, which holds the entity, the transaction and the geometry provider they use.
 */
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.BDOT500.EGIB;
using RenneVio.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel;

namespace RenneVio.BDOT500
{
    internal class DeDataEGKK : DeData
    {
        public override GeometryBase geometry
        {
            get
            {
                // Computed anew on each read from the entity e inside transaction tr, so both must
                // be set before this is read.
                return geometryProvider.Boundary(e, tr);
            }
        }

        protected override FeatureBase FeatureData
        {
            get
            {
                GeometryBase geometry = this.geometry;
                return EGB_FeatureDataGenerator.Create(kod, geometry) as EGB_KonturKlasyfikacyjny;
            }
        }

        protected override string kod
        {
            get
            {
                return "EGKK";
            }
        }
    }

    internal class DeDataFixedEG_KK : DeDataFixedEGB
    {
        public DeDataFixedEG_KK(EGB_KonturKlasyfikacyjny uzytekgruntowy)
            : base(uzytekgruntowy, "EGKK")
        { }


        private EGB_KonturKlasyfikacyjny KonturKlasyfikacyjny
        {
            get
            {
                return FeatureData as EGB_KonturKlasyfikacyjny;
            }
        }

        public override GeometryBase geometry
        {
            get
            {
                return KonturKlasyfikacyjny.polygon;
            }
        }
    }
}
