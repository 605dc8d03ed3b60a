/*
 * Class labels used as member names; implicit values 0 to 10 follow declaration order.
 */
namespace BDOT500.DataModel.EGIB
{
    public enum EGB_OZK
    {
        I,
        II,
        III,
        IIIa,
        IIIb,
        IV,
        IVa,
        IVb,
        V,
        VI,
        VIz,
    }
}
