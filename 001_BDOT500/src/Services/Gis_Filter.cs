/*
 * Contract for getting a filtered Gis_Obiects result and reading a Symbols Gis_Obiects value.
 */
using BDOT500.Model;

namespace BDOT500.Services
{
    public interface Gis_Filter
    {
        Gis_Obiects GetFiltered();
        Gis_Obiects Symbols { get; }
    }
}
