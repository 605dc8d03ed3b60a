/*
 * Contract with one settable string property, kod.
 */
using BDOT500;
using BDOT500.DataModel;
using BDOT500.DataModel.OG;

namespace BDOT500.Model
{
    public interface Gis_Obiect
    {
        string kod { get; set; }
    }
}
