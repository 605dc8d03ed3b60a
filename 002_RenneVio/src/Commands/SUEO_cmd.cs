namespace RenneVio.Commands
{
    using global::BDOT500.DataModel.GESUT;
    using Library;
    using RenneVio.BDOT500;
    using RenneVio.Decorators;
    using RenneVio.services;

    /// <summary>
    /// SUEO command: the same as SUEM except for the latarnia (street lamp) type, the SUEO sketch and its own
    /// decorators.
    /// </summary>
    internal class SUEO_cmd : Gis_cmd_Lamps
    {
        [ZwSoft.ZwCAD.Runtime.CommandMethod("SUEO")]
        public static void SUEO()
        {
            new SUEO_cmd(new RenneVioTexts()).Evaluate();
        }

        private DeSueo sueo;
        private DeSueoPunkt sueoPoint;
        /// <summary>
        /// The sketch and type passed to the base constructor decide what is drawn.
        /// </summary>
        public SUEO_cmd(ITextProvider txts) : base(new LampDrawer("SUEO", new SUEOSketch(), txts), txts, GES_RodzajUrzadzElektr.latarnia)
        {
            sueo = new DeSueo();
            sueoPoint = new DeSueoPunkt();
        }

        protected override Decorator multipoint
        {
            get
            {
                return sueo;
            }
        }

        protected override Decorator point
        {
            get
            {
                return sueoPoint;
            }
        }
    }
}
