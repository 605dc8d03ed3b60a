/*
 * Builds the outline decorator for SUKU sewer devices in the SUKx colour. Each constructor ends in
 * the DeData constructor, which adds the colour after the base has set the line weight and code.
 */
using BDOT500.DataModel.GESUT;
using DataModel = BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Outline decorator for SUKU devices, 0.18 mm, defaulting to the urzadzenieTechniczne device kind.
    /// </summary>
    class DeSuku : DeGESUTPoligon
    {
        public DeSuku() : this(new DeDataGESSUKx(GES_RodzajUrzadzKanal.urzadzenieTechniczne, "SUKU"))
        {
        }

        public DeSuku(DeData data) : base(LineWeight.LineWeight018, "SUKU", data)
        {
            Add(new DeSUKxColor());
        }

        public DeSuku(GES_UrzadzeniaSiecKanalizacyjna feature)
            : this(new DeDataFixedGESSUK(feature, "SUKU"))
        {
        }

        /// <summary>
        /// The presentation is wrapped as fixed data tagged SUKU.
        /// </summary>
        public DeSuku(DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUKU"))
        {
        }
    }
}
