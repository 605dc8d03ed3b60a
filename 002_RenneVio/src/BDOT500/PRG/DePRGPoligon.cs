/*
 * Polygon decorator taking a line weight and code. The three-argument form keeps the data and
 * saves it when decoration completes, while the two-argument form attaches no save handler.
 */
using RenneVio.Decorators;
using RenneVio.services;
using BDOT500.DataModel.PRG;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel;
using RenneVio;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500.PRG
{
    class DePRGPoligon : DePoligon
    {
        RenneVio.services.DeData data;
        public DePRGPoligon(LineWeight lineWeight, string code) : base(lineWeight, code)
        {
        }
        public DePRGPoligon(LineWeight lineWeight, string code, RenneVio.services.DeData data) : this(lineWeight, code)
        {
            this.data = data;
            this.DecorationComplete += data.Save;
        }

    }
}
