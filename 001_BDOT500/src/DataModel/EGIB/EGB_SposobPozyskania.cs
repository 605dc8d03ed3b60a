/*
 * Two explicit states, ustalony 1 and nieustalony 2; zero matches neither.
 */
namespace BDOT500.DataModel.EGIB
{
    public enum EGB_SposobPozyskania
    {
        ustalony = 1,
        nieustalony = 2
    }
}
