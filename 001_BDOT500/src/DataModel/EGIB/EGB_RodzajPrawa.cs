/*
 * Two kinds of right, coded 1 and 2; zero matches no member.
 */
namespace BDOT500.DataModel.EGIB
{
    public enum EGB_RodzajPrawa
    {
        wlasnosc = 1,
        wladanieSamoistne = 2,
    }
}
