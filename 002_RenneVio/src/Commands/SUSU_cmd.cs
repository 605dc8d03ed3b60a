/*
 * Registers the SUSU command. The constructor creates the decorators, and Initialize adds five
 * switches once base initialization succeeds. One DeSusu is shared by selection, line drawing and
 * polygon drawing, while each description-using switch gets a new description decorator.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUSU_cmd : Gis_Obiect_cmd
    {
        private DeSusu susu;
        private DeSusuPunkt susuPoint;

        private SUSU_cmd() : base()
        {
            susu = new DeSusu();
            susuPoint = new DeSusuPunkt();
        }

        protected override ErrorStatus Initialize()
        {
            var res = base.Initialize();
            // A base failure is returned unchanged, and none of this command's switches are added.
            if (res != ErrorStatus.OK)
            {
                return res;
            }
            _switches.Add(new Gis_cmd_SelectPolygon(susu, txts));
            _switches.Add(new Gis_cmd_InsertPoint(susuPoint, txts));
            _switches.Add(new Gis_cmd_DrawLineWithManyDescriptions(susu, CreateDescription(), txts));
            _switches.Add(new Gis_cmd_DrawPolygon(susu, txts));
            _switches.Add(new Gis_cmd_InsertDescription(CreateDescription(), txts));
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Tworzy nowy dekorator opisu
        /// </summary>
        private DeEtykieta CreateDescription()
        {
            return new DeSusu_Description();
        }

        [CommandMethod("SUSU")]
        public static void SUSU()
        {
            new SUSU_cmd().Evaluate();
        }
    }
}
