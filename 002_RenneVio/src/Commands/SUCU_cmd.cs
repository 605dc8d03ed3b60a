/*
 * Registers the SUCU command with five switches: select a polygon, insert a point, draw a line
 * with descriptions, draw a polygon and insert a description. The selection, line and polygon
 * switches share one DeSucu geometry decorator.
 */
namespace RenneVio.Commands
{
    using global::BDOT500.DataModel.GESUT;
    using Library;
    using RenneVio.BDOT500;
    using RenneVio.services;

    internal class SUCU_cmd : SUCx_cmd
    {
        private SUCU_cmd()
        {
            sucuPoint = new DeSucuPunkt();
            geometry = new DeSucu();
        }

        override protected void initSwitches()
        {
            _switches.Add(new Gis_cmd_SelectPolygon(geometry, txts));
            _switches.Add(new Gis_cmd_InsertPoint(sucuPoint, txts));
            // CreateDescription is called separately here and for the insert-description switch,
            // so each switch has its own label instance.
            _switches.Add(new Gis_cmd_DrawLineWithManyDescriptions(geometry, CreateDescription(), txts));
            _switches.Add(new Gis_cmd_DrawPolygon(geometry, txts));
            _switches.Add(new Gis_cmd_InsertDescription(CreateDescription(), txts));
        }

        [ZwSoft.ZwCAD.Runtime.CommandMethod("SUCU")]
        public static void SUCU()
        {
            // The constructor is private, so this command method is the only place an instance is
            // made.
            new SUCU_cmd().Evaluate();
        }

        RenneVio.services.DeEtykieta CreateDescription()
        {
            return new RenneVio.BDOT500.DeSucu_Description();
        }

        private DeSucuPunkt sucuPoint;
        private DeSucu geometry;
    }
}
