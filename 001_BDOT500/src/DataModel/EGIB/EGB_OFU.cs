/*
 * Land-use kinds, each carrying a Znak attribute with its short code string, for example gruntOrny
 * "R", las "Ls" and droga "dr".
 */
namespace BDOT500.DataModel.EGIB
{
    public enum EGB_OFU
    {
       /// <summary>
       /// Values are implicit, 0 to 24 in declaration order, so inserting or moving a member
       /// renumbers every member after it, while the Znak codes stay with their members.
       /// </summary>
       [Znak("R")]
       gruntOrny,
       [Znak("S")]
       sad,
       [Znak("Ł")]
       lakaTrwala,
       [Znak("Ps")]
       pastwiskoTrwale,
       [Znak("Br")]
       gruntRolnyZabudowany,
       [Znak("Wsr")]
       gruntPodStawem,
       [Znak("W")]
       gruntPodRowem,
       [Znak("Lzr")]
       gruntRolnyZadrzewionyIZakrzewiony,
       [Znak("Ls")]
       las,
       [Znak("Lz")]
       gruntZadrzewionyIZakrzewiony,
       [Znak("B")]
       terenMieszkaniowy,
       [Znak("Ba")]
       terenPrzemyslowy,
       [Znak("Bi")]
       innyTerenZabudowany,
       [Znak("Bp")]
       zurbanizowanyTerenNiezabudowanyLubWTrakcieZabudowy,
       [Znak("Bz")]
       terenRekreacyjnoWypoczynkowy,
       [Znak("K")]
       uzytekKopalny,
       [Znak("dr")]
       droga,
       [Znak("Tk")]
       terenKolejowy,
       [Znak("Ti")]
       innyTerenKomunikacyjny,
       [Znak("Tp")]
       gruntPrzeznaczonyPodBudoweDrogPublLubLiniiKolej,
       [Znak("N")]
       nieuzytek,
       /// <summary>
       /// Codes W, Wsr, Wp, Ws and Wm share a first letter, so only a whole-string comparison tells
       /// them apart.
       /// </summary>
       [Znak("Wp")]
       gruntPodWodamiPowierzchniowymiPlynacymi,
       [Znak("Ws")]
       gruntPodWodamiPowierzchniowymiStojacymi,
       [Znak("Wm")]
       gruntPodMorskimiWodamiWewnetrznymi,
       [Znak("Tr")]
       terenRozny

    }
}
