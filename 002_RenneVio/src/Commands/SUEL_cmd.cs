/*
 * Registers the SUEL command. It overrides only the point decorator and keeps the switch setup of
 * SUEx_cmd.
 */
namespace RenneVio.Commands
{
    using Library;
    using zwr = ZwSoft.ZwCAD.Runtime;
    using RenneVio.Commands.GESUT;
    using RenneVio.Decorators;
    using RenneVio.BDOT500;

    internal class SUEL_cmd : SUEx_cmd
    {
        private SUEL_cmd()
        {
            suel = new DeSuelPunkt();
        }

        /// <summary>
        /// Always returns the one DeSuelPunkt made in the constructor.
        /// </summary>
        protected override Decorator point
        {
            get
            {
                return suel;
            }
        }

        [zwr.CommandMethod("SUEL")]
        public static void SUEL()
        {
            new SUEL_cmd().Evaluate();
        }

        DeSuelPunkt suel;
    }
}
