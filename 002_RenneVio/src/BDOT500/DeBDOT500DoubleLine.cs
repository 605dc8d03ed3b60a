/*
 * Double-line decorator that adds the BDOT500 colour and the axis marker to each drawing, so
 * FindIn can later locate the axis in a block. The DeData overload also attaches data.Save to
 * DecorationComplete.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;

namespace RenneVio.BDOT500 {
    class DeBDOT500DoubleLine : DeDoubleLine
    {
        protected DeData data;

        public DeBDOT500DoubleLine(LineWeight lineWeight, double scaledDiameter, string kod) : base(lineWeight, scaledDiameter, kod) {
            this.Add(new DeBDOT500Color());
            this.Add(new DeBDOT500AxisMarker());
        }

        /// <summary>
        /// Chains to the first constructor, so colour and marker are added before Save is
        /// subscribed.
        /// </summary>
        public DeBDOT500DoubleLine(LineWeight lineWeight, double scaledDiameter, string kod, DeData data) : this(lineWeight,scaledDiameter,kod) { this.data = data; DecorationComplete += data.Save; }

        /// <summary>
        /// Only this constructor adds a DeLayer, named "RenneVio_" plus kod; for example, kod
        /// "OTDZ" gives RenneVio_OTDZ.
        /// </summary>
        public DeBDOT500DoubleLine(string ltname, string linpath, LineWeight lineWeight, double scaledDiameter, string kod) : base(ltname,linpath,lineWeight,scaledDiameter, kod) {
            this.Add(new Decorators.DeLayer("RenneVio_" + kod));
            this.Add(new DeBDOT500Color());
            this.Add(new DeBDOT500AxisMarker());
        }
    }

}
