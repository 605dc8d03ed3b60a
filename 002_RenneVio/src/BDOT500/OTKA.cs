/*
 * Declares a polygon decorator whose two constructors both hand DeOtwColor to the base, one taking
 * a linetype name, a path and a weight, the other a weight and a code. The file also declares the
 * OTBU data label.
 */
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    class DeOtwxPoligon : DeBDOT500Poligon
    {
        public DeOtwxPoligon(string linetype, string linpath, LineWeight lineWeight) :
            base(linetype, linpath, lineWeight, new DeOtwColor())
        { }

        public DeOtwxPoligon(LineWeight lineWeight, string code) :
            base(lineWeight, code, new DeOtwColor())
        { }
    }

    class DeDataLabelOtbu : DeDataLabel_OT
    {
        protected override string kod
        {
            get
            {
                return "OTBU";
            }
        }

        public DeDataLabelOtbu() : base() { }
    }

}
