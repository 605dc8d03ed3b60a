/*
 * Levels relative to the ground as signed integers: -1 below, 0 at the surface, 1 to 4 above; the
 * leading zeros are plain decimal.
 */
namespace BDOT500.DataModel
{
    public enum OT_PolozenieCiaguKomunikacyjnego
    {
        podPowierzchniaGruntu = -1,
        naPowierzchniGruntu   = 00,
        nadPowierzchniaGruntuPoziom1 = 01,
        nadPowierzchniaGruntuPoziom2 = 02,
        nadPowierzchniaGruntuPoziom3 = 03,
        nadPowierzchniaGruntuPoziom4 = 04,
    }
}
