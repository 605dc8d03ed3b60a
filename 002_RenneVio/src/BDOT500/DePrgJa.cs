/*
 * Provides PRG data objects in two ways. DeDataPRG turns a drawn polyline into a multi-surface and
 * builds its feature from the code and that geometry. DeDataFixedPRG_JA wraps an existing
 * PRG_JednostkaAdministracyjna and takes its geometry from that object.
 */
using BDOT500.DataModel.PRG;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using BDOT500.DataModel;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeDataPRG : DeData
    {
        public DeDataPRG(string _kod)
        {
            kod = _kod;
        }

        public override GeometryBase geometry => geometryProvider.MultiSurface(e as Polyline);

        /// <summary>
        /// The property is expression-bodied, so every read calls the generator again and rebuilds
        /// the feature from the current geometry.
        /// </summary>
        protected override FeatureBase FeatureData => 
            PRG_FeatureDataGenerator.Create(kod, geometry);

        protected override string kod { get; }
    }

    public class DeDataFixedPRG_JA : DeData
    {
        public DeDataFixedPRG_JA(PRG_JednostkaAdministracyjna je, string _kod)
        {
            kod = _kod;
            FeatureData = je;
        }

        protected override string kod { get; }

        protected override FeatureBase FeatureData { get; }

        private PRG_JednostkaAdministracyjna JednostkaAdministracyjna => FeatureData as PRG_JednostkaAdministracyjna;
        
        public override GeometryBase geometry => JednostkaAdministracyjna.multiSurface;
    }
}
