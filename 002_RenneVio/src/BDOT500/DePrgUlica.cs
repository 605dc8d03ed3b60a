/*
 * Styles PRGU lines. Every DePrgUlica constructor ends in the one taking a DeData, which passes
 * LineWeight013 and the code to DePRGLinia and then adds an RGB colour decorator (227, 153, 51).
 * The data is either a fresh DeDataPRG for drawing or an existing PRG_UlicaPlac wrapped in
 * DeDataFixedPRG_UlicaPlac.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using DotSpatial.Projections;
using RenneVio.services;
using RenneVio.Decorators;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DePrgUlica : DePRGLinia
    {
        public DePrgUlica(string linpath) : 
            this(linpath, new DeDataPRG("PRGU"))
        {
        }

        public DePrgUlica(string linpath, DeData data) : 
            base(LineWeight.LineWeight013, "PRGU", data)
        {
            this.Add(new DeColor(227, 153, 51));
        }

        public DePrgUlica(string linpath, global::BDOT500.DataModel.PRG.PRG_UlicaPlac feature) :
            this(linpath, new DeDataFixedPRG_UlicaPlac(feature, "PRGU"))
        {
        }
    }

    public class DeDataFixedPRG_UlicaPlac : DeData
    {
        public DeDataFixedPRG_UlicaPlac(global::BDOT500.DataModel.PRG.PRG_UlicaPlac feature, string _kod)
        {
            kod = _kod;
            FeatureData = feature;
        }

        protected override string kod { get; }

        protected override FeatureBase FeatureData { get; }

        private global::BDOT500.DataModel.PRG.PRG_UlicaPlac UlicaPlac => this.FeatureData as global::BDOT500.DataModel.PRG.PRG_UlicaPlac;

        /// <summary>
        /// The as cast gives null when geometria is not a LineString.
        /// </summary>
        public override GeometryBase geometry => UlicaPlac.geometria as LineString;
    }
}
