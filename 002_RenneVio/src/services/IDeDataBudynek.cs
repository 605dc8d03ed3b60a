/*
 * Contract with two settable nullable int counts and a settable RodzajWgKST value.
 */
using BDOT500.DataModel;

namespace RenneVio.services
{
    public interface IDeDataBudynek
    {
        int? liczbaKondygnacjiPodziemnych { get; set; }
        int? liczbaKondygnacjiNadziemnych { get; set; }
        RodzajWgKST Rodzaj { get; set; }
    }
}
