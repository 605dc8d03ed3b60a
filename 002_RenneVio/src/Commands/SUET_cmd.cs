/*
 * Registers the SUET command. It overrides only the point decorator and keeps the switch setup of
 * SUEx_cmd.
 */
namespace RenneVio.Commands
{
    using Library;
    using zwr = ZwSoft.ZwCAD.Runtime;
    using RenneVio.Commands.GESUT;
    using RenneVio.BDOT500;
    using RenneVio.services;
    using RenneVio.Decorators;

    internal class SUET_cmd : SUEx_cmd
    {
        private SUET_cmd()
        {
            suet = new DeSuetPunkt();
        }

        /// <summary>
        /// Always returns the one DeSuetPunkt made in the constructor.
        /// </summary>
        protected override Decorator point
        {
            get
            {
                return suet;
            }
        }

        [zwr.CommandMethod("SUET")]
        public static void SUET()
        {
            new SUET_cmd().Evaluate();
        }

        DeSuetPunkt suet;
    }
}
