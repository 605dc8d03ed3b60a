/*
 * Base for GESUT polygons. The linetype-based constructor and the weight-and-code constructor each
 * attach the data and save it when decoration completes, using the BDOT500 colour. The third
 * constructor takes an explicit colour and attaches no data.
 */
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    abstract class DeGESUTPoligon : DePoligon
    {

        public DeData data;

        public DeGESUTPoligon(string linetype, string linpath, LineWeight lineWeight, DeData data) : base(linetype, linpath, lineWeight)
        {
            Add(new DeBDOT500Color());
            this.data = data;
            DecorationComplete += data.Save;
        }

        public DeGESUTPoligon(LineWeight lineWeight, string code, DeData data) : this(lineWeight, code, new DeBDOT500Color())
        {
            this.data = data;
            DecorationComplete += data.Save;
        }

        public DeGESUTPoligon(LineWeight lineWeight, string code, DeColor color) : base(lineWeight, code)
        {
            Add(color);
        }

        /// <summary>
        /// Passes straight through to DePoligon.
        /// </summary>
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            return base.Decorate(entity, ref tr);
        }
    }
}
