/*
 * Polygon decorator for BDOT500 features. Its overloads differ in linetype source, line weight,
 * colour and whether a DeData is attached. Each overload that takes a DeData subscribes data.Save
 * to DecorationComplete, so the data is written once decoration finishes. The overloads without
 * data leave the field null. Overloads that take no colour mostly chain to a colour-taking variant
 * with DeBDOT500Color.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;

namespace RenneVio.BDOT500 {
    class DeBDOT500Poligon : DePoligon
    {
        public DeData data;

        /// <summary>
        /// Besides the given colour, only this overload adds DeLinetypeGeneration.
        /// </summary>
        public DeBDOT500Poligon(string code, DeData data, DeColor color) : base(code)
        {
            this.Add(color);
            this.Add(new DeLinetypeGeneration());
            this.data = data;
            DecorationComplete += data.Save;
        }

        public DeBDOT500Poligon(string linetype, string linpath, LineWeight lineWeight) : this(linetype, linpath, lineWeight, new DeBDOT500Color()) { }

        /// <summary>
        /// This overload adds no colour decorator at all.
        /// </summary>
        public DeBDOT500Poligon(string linetype, string linpath, LineWeight lineWeight, string code, DeData data) : base(linetype,linpath,lineWeight,code) {
            this.data = data;
            DecorationComplete += data.Save;
        }

        public DeBDOT500Poligon(string linetype, string linpath, LineWeight lineWeight, DeData data) : base(linetype, linpath, lineWeight)
        {
            this.Add(new DeBDOT500Color());
            this.data = data;
            DecorationComplete += data.Save;
            
        }

        public DeBDOT500Poligon(LineWeight lineWeight, string code) : this(lineWeight, code, new DeBDOT500Color()) { }

        public DeBDOT500Poligon(LineWeight lineWeight, string code, DeData data) : this(lineWeight, code, new DeBDOT500Color(), data) { }

        /// <summary>
        /// Chains to the overload without data, so Save is subscribed exactly once on this path.
        /// </summary>
        public DeBDOT500Poligon(LineWeight lineWeight, string code, DeColor color, DeData data) : this(lineWeight, code, color)  {
            this.data = data;
            DecorationComplete += data.Save;
        }

        public DeBDOT500Poligon(string linetype, string linpath, LineWeight lineWeight, DeColor color) : base(linetype, linpath, lineWeight) {
            this.Add(color);
        }

        public DeBDOT500Poligon(LineWeight lineWeight, string code, DeColor color) : base(lineWeight,code)
        {
            this.Add(color);
        }

        /// <summary>
        /// Delegates straight to DePoligon and returns its status unchanged.
        /// </summary>
        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Decorate(ZwSoft.ZwCAD.DatabaseServices.Entity entity, ref ZwSoft.ZwCAD.DatabaseServices.Transaction tr)
        {
            return base.Decorate(entity, ref tr);
        }

    }

}
