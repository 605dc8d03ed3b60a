/*
 * Stabilization codes numbered 1 to 6; a zero value from default initialisation names no member.
 */
namespace BDOT500.DataModel.EGIB
{
    public enum EGB_KodStabilizacji
    {
        brakInformacji = 1,

        niestabilizowany = 2,

        znakNaziemny = 3,

        znakNaziemnyIPodziemny = 4,

        znakPodziemny = 5,

        szczegolTerenowy = 6
    }
}
