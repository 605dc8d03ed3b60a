/*
 * Builds the outline decorator for SUKN sewer devices at 0.25 mm, heavier than the 0.18 mm used
 * for the SUKM, SUKS and SUKU outlines, in the SUKx colour. The other constructors chain into the
 * DeData constructor.
 */
using BDOT500.DataModel.GESUT;
using DataModel = BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSukn : DeGESUTPoligon
    {
        /// <summary>
        /// Without a feature the data defaults to the przepomopownia device kind.
        /// </summary>
        public DeSukn() : this(new DeDataGESSUKx(GES_RodzajUrzadzKanal.przepomopownia, "SUKN"))
        {
        }

        public DeSukn(DeData data) : base(LineWeight.LineWeight025, "SUKN", data)
        {
            // Every constructor ends here, so the colour is added once on each path.
            Add(new DeSUKxColor());
        }

        public DeSukn(GES_UrzadzeniaSiecKanalizacyjna feature) 
            : this(new DeDataFixedGESSUK(feature, "SUKN"))
        {
        }

        public DeSukn(DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUKN"))
        {
        }
    }
}
