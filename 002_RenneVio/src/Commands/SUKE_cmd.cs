/*
 * Registers the SUKE command, which offers a single switch that inserts a DeSukePunkt point
 * symbol.
 */
namespace RenneVio.Commands
{
    using Library;
    using RenneVio.BDOT500;

    internal class SUKE_cmd : SUKx_cmd
    {
        private SUKE_cmd() { }

        override protected void initSwitches()
        {
            // This is the only switch. It uses the field initialised at its declaration.
            _switches.Add(new Gis_cmd_InsertPoint(suke, txts));
        }

        #region Polecenie

        [ZwSoft.ZwCAD.Runtime.CommandMethod("SUKE")]
        public static void SUKE()
        {
            new SUKE_cmd().Evaluate();
        }

        #endregion
        /// <summary>
        /// Initialised inline, so it is already set when initSwitches reads it.
        /// </summary>
        readonly DeSukePunkt suke = new DeSukePunkt();
    }
}
