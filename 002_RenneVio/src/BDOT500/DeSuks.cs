/*
 * Builds the outline decorator for SUKS sewer devices in the SUKx colour. The parameterless,
 * feature and presentation constructors each chain into the DeData constructor, so the colour is
 * added on every path.
 */
using BDOT500.DataModel.GESUT;
using DataModel = BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Outline decorator for SUKS devices, 0.18 mm, defaulting to the studniaKanalizacyjna device kind.
    /// </summary>
    class DeSuks : DeGESUTPoligon
    {
        public DeSuks() : this(new DeDataGESSUKx(GES_RodzajUrzadzKanal.studniaKanalizacyjna, "SUKS"))
        {
        }

        public DeSuks(DeData data) : base(LineWeight.LineWeight018, "SUKS", data)
        {
            Add(new DeSUKxColor());
        }

        public DeSuks(GES_UrzadzeniaSiecKanalizacyjna feature)
            : this(new DeDataFixedGESSUK(feature, "SUKS"))
        {
        }

        /// <summary>
        /// The presentation is wrapped as fixed data tagged SUKS.
        /// </summary>
        public DeSuks(DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUKS"))
        {
        }
    }
}
