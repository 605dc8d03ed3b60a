/*
 * Registers OTKT directly on Gis_Obiect_cmd. The constructor builds its text provider and its two
 * switches, polygon selection and drawing with at least three vertices.
 */
using Library;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;

namespace RenneVio.Commands
{
    class OTKT_cmd:Gis_Obiect_cmd
    {
        [ZwSoft.ZwCAD.Runtime.CommandMethod("OTKT")]
        public static void OTKT()
        {
            new OTKT_cmd().Evaluate();
        }
        OTKT_cmd() : base()
        {
            // txts is set before the switches are created, because each switch takes it as an
            // argument.
            txts = new RenneVioTexts();
            _switches.Add(new Gis_cmd_SelectPolygon(decorator, txts));
            _switches.Add(new Gis_cmd_DrawLineWithAtLeast3Vertices(decorator, txts));
        }

        /// <summary>
        /// Returns a new DeOtkt on each read, so the two switches get separate decorators.
        /// </summary>
        protected virtual Decorator decorator
        {
            get { return new DeOtkt(); }
        }
    }
}
