/*
 * Label decorator that does all its base label does with the given size, text, data and code, then
 * also applies the EGIB colour.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.services
{
    class DeEgibDescription : DeMTextEtykieta
    {
        public DeEgibDescription (double txtSize, TextProvider txt, DeDataLabel data, string kod) : base(txtSize, txt, data, kod)
        {
            this.Add(new RenneVio.BDOT500.DeEGIBColor());
        }
    }
}
