/*
 * Registers the SUKU command with five switches. One DeSuku is shared by selection, line drawing
 * and polygon drawing, while each description-using switch gets its own new description decorator.
 */
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    class SUKU_cmd : SUKx_cmd
    {
        private DeSuku suku = new DeSuku();
        private DeSukuPunkt sukuPoint = new DeSukuPunkt();

        private SUKU_cmd() { }

        protected override void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(suku, txts));
            _switches.Add(new Gis_cmd_InsertPoint(sukuPoint, txts));
            // CreateDescription runs here and again for the description switch, so line labels and
            // standalone descriptions never share one object.
            _switches.Add(new Gis_cmd_DrawLineWithManyDescriptions(suku, CreateDescription(), txts));
            _switches.Add(new Gis_cmd_DrawPolygon(suku, txts));
            _switches.Add(new Gis_cmd_InsertDescription(CreateDescription(), txts));
        }

        /// <summary>
        /// Tworzy nowy dekorator opisu
        /// </summary>
        private DeEtykieta CreateDescription()
        {
            return new DeSuku_Description();
        }

        [CommandMethod("SUKU")]
        public static void SUKU()
        {
            new SUKU_cmd().Evaluate();
        }
    }
}
