using System.Windows;
using RenneVio.services;

namespace RenneVio.BDOT500 {
    /// <summary>
    /// MText label with the BDOT500 colour on layer "RenneVio_" plus the code; for example, code
    /// "OTDZ" gives layer RenneVio_OTDZ.
    /// </summary>
    class DeBDOT500Description : DeMTextEtykieta
    {
        public DeBDOT500Description(double txtSize, TextProvider txt, DeDataLabel data, string code) : base(txtSize, txt, data, code) { 
            this.Add(new DeBDOT500Color());
            this.Add(new Decorators.DeLayer("RenneVio_" + code));
        }

        public DeBDOT500Description(double txtSize, TextProvider txt, DeDataLabel data,string code,IPositionProvider position) : base(txtSize, txt, data, code, position)
        {
            this.Add(new DeBDOT500Color());
            this.Add(new Decorators.DeLayer("RenneVio_" + code));
        }
    }

}
