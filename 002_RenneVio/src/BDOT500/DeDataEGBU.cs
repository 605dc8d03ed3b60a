/*
 * Builds the feature data for an EGBU building from the drawn polyline entity e. The geometry
 * property turns that polyline into a multi-surface. FeatureData then creates an EGB_Budynek from
 * the code and that geometry, and fills in the area and storey counts.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using Polyline = ZwSoft.ZwCAD.DatabaseServices.Polyline;

namespace RenneVio.BDOT500
{
	class DeDataEGBU : DeDataBudynek
    {
        protected override FeatureBase FeatureData
        {
            get
            {
                
                    var geom = geometry;
                    // Without geometry there is nothing to describe, so the caller gets null
                    // instead of a feature.
                    if (geom == null) {
                        return null;
                    }

                    var f = EGB_FeatureDataGenerator.Create(kod, geom) as EGB_Budynek;
                    
                   // The built-up area is the polyline's own area, in m2.
                   f.powZabudowy = new Area((e as Polyline).Area,"m2");
                    f.rodzajWgKST = this.Rodzaj;
                    // Storey counts that are not set become 0.
                    f.liczbaKondygnacjiNadziemnych = this.liczbaKondygnacjiNadziemnych ?? 0;
                    f.liczbaKondygnacjiPodziemnych = this.liczbaKondygnacjiPodziemnych ?? 0;
                  return f;
            }
        }

        public override GeometryBase geometry
        {
            get {
                return geometryProvider.MultiSurface(e as Polyline);                
            }
        }    

        protected override string kod
        {
            get {
                return "EGBU";
            }
        }
    }
}
