/*
 * Builds the single-line decorator for SUKP sewer pipes at 0.18 mm in the SUKx colour. It accepts
 * a pipe type and diameter, a stored pipe feature or a graphic presentation, and each of these
 * chains into the DeData constructor.
 */
using BDOT500.DataModel.GESUT;
using DataModel = BDOT500.DataModel;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeSukp : DeGESUTPoligon
    {
        public DeSukp(GES_TypSUKP? typ, int? srednica) : this(new DeDataGESSUKP(typ, srednica))
        {
        }
        public DeSukp(GES_PrzewodKanalizacyjny feature)
            : this(new DeDataFixedGESSUKP(feature, "SUKP"))
        {
        }

        public DeSukp(DeData data) : base(LineWeight.LineWeight018, "SUKP", data)
        {
            Add(new DeSUKxColor());
        }

        public DeSukp(DataModel.PrezentacjaGraficzna pg) : this(new DeDataFixed_GES_PrezentacjaGraficzna(pg, "SUKP"))
        {
        }
    }
}
