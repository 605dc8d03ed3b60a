/*
 * Builds the PRPL polygon decorator with LineWeight013 and RGB colour 247,229,203, saving its data
 * on completion. The data is either default DeDataPRG data or fixed data wrapping a PRG_UlicaPlac.
 * DeDataFixedPRG_UlicaPlac_Plac stores the feature and code once and returns the feature's
 * geometria as its geometry.
 */
using RenneVio.Decorators;
using RenneVio.services;
using BDOT500.DataModel.PRG;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500.PRG
{
    class DePrgPlac : DePRGPoligon
    {
        public DePrgPlac(string linpath) : this(linpath, new DeDataPRG("PRPL")) { }
        public DePrgPlac(string linpath, RenneVio.services.DeData data) : base(LineWeight.LineWeight013, "PRPL", data)
        {
            this.Add(new DeColor(247,229,203));
        }

        public DePrgPlac(string linpath, PRG_UlicaPlac feature):
            this(linpath, new DeDataFixedPRG_UlicaPlac_Plac(feature, "PRPL")) { }
    }

    public class DeDataFixedPRG_UlicaPlac_Plac : DeData
    {

        public DeDataFixedPRG_UlicaPlac_Plac(PRG_UlicaPlac feature, string _kod)
        {
            kod = _kod;
            FeatureData = feature;
        }

        protected override string kod { get; }

        protected override global::BDOT500.DataModel.FeatureBase FeatureData { get; }

        PRG_UlicaPlac UlicaPlac
        {
            get
            {
                // Null when FeatureData is not a PRG_UlicaPlac; only the constructor sets it.
                return FeatureData as PRG_UlicaPlac;
            }
        }

        public override global::BDOT500.DataModel.Geometry.GeometryBase geometry
        {
            get
            {
                return UlicaPlac.geometria;
            }
        }
    }

}
