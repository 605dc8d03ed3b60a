/*
 * Small decorator and data variants for BDOT500 features. DePRGLinia, when given data, subscribes
 * that data's Save to DecorationComplete so it is saved once decoration completes.
 * DeDataFixed_PrezentacjaGraficzna serves a feature and code fixed at construction instead of
 * reading them. The two Otwx classes reuse the description and polygon decorators with an added
 * DeOtwColor.
 */
using BDOT500.DataModel;
using BDOT500.Model;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.model;
using ZWLibrary;

namespace RenneVio.services
{
    class DePRGLinia : DePoligon
    {
        private DeData data;

        public DePRGLinia(LineWeight lineWeight, string code) : base(lineWeight, code) { }
        public DePRGLinia(LineWeight lineWeight, string code, DeData data)
            : this(lineWeight, code)
        {
            this.data = data;
            DecorationComplete += data.Save;
        }
    }

    abstract class DeDataFixed_PrezentacjaGraficzna : DeDataLabel
    {
        private PrezentacjaGraficzna feature;
        private string _kod;

        public DeDataFixed_PrezentacjaGraficzna(PrezentacjaGraficzna feature, string code) : base("")
        {
            this.feature = feature;
            this._kod = code;
        }

        protected override FeatureBase FeatureData { get { return feature; } }
        protected override string kod
        {
            get { return _kod; }
        }
    }
    class DeOtwxDescription : DeMTextEtykieta
    {
        public DeOtwxDescription(double txtSize, TextProvider txt, DeDataLabel data, string code) : base(txtSize, txt, data, code)
        {
            Add(new DeOtwColor());
        }
    }
    class DeOtwxPoligon : DeBDOT500Poligon
    {
        public DeOtwxPoligon(LineWeight lineWeight, string code, DeData data) : base(lineWeight, code, new DeOtwColor(), data) { }
    }
}
