/*
 * Registers the SUEM command. It passes the lamp base class a LampDrawer keyed "SUEM" with its
 * sketch, the device type and a text provider, and supplies its own multipoint and point
 * decorators.
 */
namespace RenneVio.Commands
{
    using global::BDOT500.DataModel.GESUT;
    using Library;
    using ZwSoft.ZwCAD.Runtime;
    using RenneVio.BDOT500;
    using RenneVio.Decorators;
    using RenneVio.services;

    /// <summary>
    /// SUEM command: lighting masts (masztOswietleniowy), drawn by a LampDrawer using the SUEM sketch.
    /// </summary>
    internal class SUEM_cmd : Gis_cmd_Lamps
    {
        private DeSuem suem;
        private DeSuemPunkt suemPoint;

        #region Polecenia

        [ZwSoft.ZwCAD.Runtime.CommandMethod("SUEM")]
        public static void SUEM()
        {
            // A new RenneVioTexts is made for each run of the command and is shared by the drawer
            // and the base class.
            new SUEM_cmd(new RenneVioTexts()).Evaluate();
        }

        #endregion Polecenia

        /// <summary>
        /// The same text provider goes to both the LampDrawer and the base constructor, so prompts
        /// come from one source.
        /// </summary>
        public SUEM_cmd(ITextProvider txts) : base(new LampDrawer("SUEM", new SUEMSketch(), txts), txts, GES_RodzajUrzadzElektr.masztOswietleniowy)
        {
            suem = new DeSuem();
            suemPoint = new DeSuemPunkt();
        }

        /// <summary>
        /// Returns the DeSuem made in the constructor, so each read gives the same instance.
        /// </summary>
        protected override Decorator multipoint
        {
            get
            {
                return suem;
            }
        }

        protected override Decorator point
        {
            get
            {
                return suemPoint;
            }
        }
    }
}
