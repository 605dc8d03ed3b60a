/*
 * Two implicit values, Naziemny 0 and Podziemny 1, so the default is Naziemny.
 */
namespace BDOT500.DataModel
{
    public enum NadPodZiemny
    {
        Naziemny,
        Podziemny,
    }
}
