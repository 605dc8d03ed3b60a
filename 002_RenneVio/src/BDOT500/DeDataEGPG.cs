/*
 * Supplies the feature data for code EGPG. DeDataEGPG turns a drawn block reference into a point
 * and builds an EGB_PunktGraniczny from it. It can also stamp a stabilisation code chosen at
 * construction. DeDataFixedEGB_PG instead wraps an existing EGB_PunktGraniczny and returns its
 * stored geometria.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using BDOT500.Services;
using RenneVio.Decorators;
using RenneVio.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    internal class DeDataEGPG : DeData
    {
        /// <summary>
        /// Stabilisation code given at construction. Null, the default, leaves the feature exactly
        /// as the generator built it.
        /// </summary>
        private EGB_KodStabilizacji? _kod;

        public DeDataEGPG(EGB_KodStabilizacji? kod = null) : base()
        {
            _kod = kod;
        }

        public override GeometryBase geometry
        {
            get
            {
                // An entity that is not a BlockReference reaches the provider as null through the
                // as cast.
                return geometryProvider.Point(e as BlockReference);
            }
        }

        protected override FeatureBase FeatureData
        {
            get
            {
                GeometryBase geometry = this.geometry;
                // The generator result is cast with as, so the assignment below relies on Create
                // returning an EGB_PunktGraniczny for EGPG.
                EGB_PunktGraniczny feature = EGB_FeatureDataGenerator.Create(kod, geometry) as EGB_PunktGraniczny;

                // Only znakNaziemnyIPodziemny is applied; any other code passed in is ignored.
                if (_kod != null && _kod == EGB_KodStabilizacji.znakNaziemnyIPodziemny)
                    feature.rodzajStabilizacji = EGB_KodStabilizacji.znakNaziemnyIPodziemny;

                return feature;
            }
        }

        protected override string kod
        {
            get
            {
                return "EGPG";
            }
        }
    }

    internal class DeDataFixedEGB_PG : DeDataFixedEGB
    {
        public DeDataFixedEGB_PG(EGB_PunktGraniczny Punkt) : base(Punkt, "EGPG")
        {
        }

        private EGB_PunktGraniczny Punkt
        {
            get
            {
                return FeatureData as EGB_PunktGraniczny;
            }
        }

        public override GeometryBase geometry
        {
            get
            {
                return Punkt.geometria;
            }
        }
    }

}
