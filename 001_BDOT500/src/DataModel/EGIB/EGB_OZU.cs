/*
 * A six-member subset of land kinds, tagged with the same Znak codes as the matching EGB_OFU
 * members but numbered on its own from 0, so values do not line up between the two enums.
 */
namespace BDOT500.DataModel.EGIB
{
    public enum EGB_OZU
    {
        [Znak("R")]
        gruntOrny,
        [Znak("Ł")]
        lakaTrwale,
        [Znak("Ps")]
        pastwiskoTrwale,
        [Znak("Ls")]
        las,
        [Znak("Lz")]
        gruntZadrzewionyIZakrzewiony,
        [Znak("N")]
        nieuzytek,
    }
}
