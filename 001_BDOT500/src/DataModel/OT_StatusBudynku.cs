/*
 * Building status, Znak "i" or "b"; the default value 0 is istniejacy.
 */
namespace BDOT500.DataModel
{
    public enum OT_StatusBudynku
    {
        [Znak("i")]
        istniejacy,
        [Znak("b")]
        wBudowie,
    }
}
