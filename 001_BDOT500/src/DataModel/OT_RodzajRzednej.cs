/*
 * Two members with Znak codes "n" and "s", values 0 and 1.
 */
namespace BDOT500.DataModel
{
    public enum OT_RodzajRzednej
    {
        [Znak("n")]
        rzednaNaturalna,
        [Znak("s")]
        rzednaSztuczna,
    }
}
