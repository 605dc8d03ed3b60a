/*
 * Two explicit values, 1 and 2; zero is not a member.
 */
namespace BDOT500.DataModel.EGIB
{
    public enum EGB_Plec
    {
        meska = 1,
        zenska = 2,
    }
}
