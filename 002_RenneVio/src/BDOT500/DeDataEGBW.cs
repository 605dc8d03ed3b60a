/*
 * Label data for code EGBW, built on the associated-object base.
 */
namespace RenneVio.BDOT500
{
    class DeDataEGBW : DeDataEG_ObiektZwiazany
    {
        public DeDataEGBW() : base("EGBW")
        {
        }
    }
}
