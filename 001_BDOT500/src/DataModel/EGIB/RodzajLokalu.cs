/*
 * Same members and values as EGB_RodzajLokalu: mieszkalny 1 and niemieszkalny 2.
 */
namespace BDOT500.DataModel.EGIB
{
    public enum RodzajLokalu
    {
        mieszkalny = 1,
        niemieszkalny = 2,
    }
}
