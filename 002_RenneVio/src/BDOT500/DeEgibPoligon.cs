/*
 * Polygon decorator base for EGIB outlines, available in a linetype form and in a
 * line-weight-plus-code form. Both base constructors add the EGIB colour. The overloads that take
 * DeData chain to them first and then bind data.Save to DecorationComplete, so the data must not
 * be null and is saved once decoration completes.
 */
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeEgibPoligon : DePoligon
    {
        protected DeData data;
        public DeEgibPoligon(string linetype, string linpath, LineWeight lineWeight) : base(linetype, linpath, lineWeight)
        {
            Add(new DeEGIBColor());
        }
        public DeEgibPoligon(string linetype, string linpath, LineWeight lineWeight, DeData data) : this(linetype, linpath, lineWeight)
        {
            this.data = data;
            DecorationComplete += data.Save;
        }

        public DeEgibPoligon(LineWeight lineWeight, string code) : base(lineWeight, code)
        {
            Add(new DeEGIBColor());
        }

        public DeEgibPoligon(LineWeight lineWeight, string code, DeData data) : this(lineWeight, code)
        {
            this.data = data;
            DecorationComplete += data.Save;
        }

    }
}
