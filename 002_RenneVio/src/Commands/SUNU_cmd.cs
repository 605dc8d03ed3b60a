/*
 * Registers the SUNU command. The constructor creates the decorators, and Initialize adds the five
 * switches only after base initialization succeeds. One DeSunu is shared by selection, line
 * drawing and polygon drawing, while each description-using switch receives its own decorator.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUNU_cmd : Gis_Obiect_cmd
    {
        private DeSunu sunu;
        private DeSunuPunkt sunuPoint;

        private SUNU_cmd() : base()
        {
            sunu = new DeSunu();
            sunuPoint = new DeSunuPunkt();
        }

        protected override ErrorStatus Initialize()
        {
            var res = base.Initialize();
            // A base failure is returned unchanged, and none of this command's switches are added.
            if (res != ErrorStatus.OK)
            {
                return res;
            }
            _switches.Add(new Gis_cmd_SelectPolygon(sunu, txts));
            _switches.Add(new Gis_cmd_InsertPoint(sunuPoint, txts));
            _switches.Add(new Gis_cmd_DrawLineWithManyDescriptions(sunu, CreateDescription(), txts));
            _switches.Add(new Gis_cmd_DrawPolygon(sunu, txts));
            _switches.Add(new Gis_cmd_InsertDescription(CreateDescription(), txts));

            return ErrorStatus.OK;
        }

        /// <summary>
        /// Tworzy nowy dekorator opisu
        /// </summary>
        private DeEtykieta CreateDescription()
        {
            return new DeSunu_Description();
        }

        [CommandMethod("SUNU")]
        public static void SUNU()
        {
            new SUNU_cmd().Evaluate();
        }
    }
}
