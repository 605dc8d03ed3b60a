/*
 * Registers the SUGU command. Its switches select a polygon, insert a point, draw a line with
 * descriptions, draw a polygon, and insert a description. One DeSugu decorator serves the
 * selection, line and polygon switches.
 */
namespace RenneVio.Commands
{
    using RenneVio.BDOT500.GESUT;
    using Library;
    using RenneVio.BDOT500;
    using RenneVio.services;


    internal class SUGU_cmd : SUGx_cmd
    {
        private DeSugu sugu;
        private DeSuguPunkt suguPoint;

        private SUGU_cmd()
        {
            sugu = new DeSugu();
            suguPoint = new DeSuguPunkt();
        }

        override protected void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(sugu, txts));
            _switches.Add(new Gis_cmd_InsertPoint(suguPoint, txts));
            // CreateDescription is called here and again for the insert-description switch, so
            // each switch holds its own label instance.
            _switches.Add(new Gis_cmd_DrawLineWithManyDescriptions(sugu, CreateDescription(), txts));
            _switches.Add(new Gis_cmd_DrawPolygon(sugu, txts));
            _switches.Add(new Gis_cmd_InsertDescription(CreateDescription(), txts));
        }

        DeEtykieta CreateDescription()
        {
            // Returns a new DeSugu_Description on each call.
            return new DeSugu_Description();
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("SUGU")]
        public static void SUGU()
        {
            new SUGU_cmd().Evaluate();
        }

    }
}
