/*
 * Builds the outline decorator for SUKM sewer devices, drawn at 0.18 mm line weight in the SUKx
 * colour. The default, feature and presentation constructors each chain into the DeData
 * constructor, so the colour is added on every path.
 */
using BDOT500.DataModel.GESUT;
using DataModel = BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSukm : DeGESUTPoligon
    {
        /// <summary>
        /// Without a feature the data defaults to the osadnikSzambo device kind.
        /// </summary>
        public DeSukm() : this(new DeDataGESSUKx(GES_RodzajUrzadzKanal.osadnikSzambo, "SUKM"))
        {
        }

        public DeSukm(DeData data) : base(LineWeight.LineWeight018, "SUKM", data)
        {
            // Added after the base sets the line weight and code, so every construction path gets
            // the colour exactly once.
            Add(new DeSUKxColor());
        }

        public DeSukm(GES_UrzadzeniaSiecKanalizacyjna feature) : this(new DeDataFixedGESSUK(feature, "SUKM"))
        {
        }

        public DeSukm(DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUKM"))
        {
        }
    }
}
