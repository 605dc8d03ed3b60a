/*
 * Premises kinds numbered 1 and 2; RodzajLokalu declares the same members and values.
 */
namespace BDOT500.DataModel.EGIB
{
    public enum EGB_RodzajLokalu
    {
        mieszkalny = 1,
        niemieszkalny = 2,
    }
}
