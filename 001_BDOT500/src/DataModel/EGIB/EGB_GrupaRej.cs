/*
 * Register groups with explicit codes from 1 to 16, so a stored or serialized number always maps
 * to the same member.
 */
namespace BDOT500.DataModel.EGIB
{
    public enum EGB_GrupaRej
    {
        /// <summary>
        /// Numbering starts at 1, so default(EGB_GrupaRej), which is 0, matches no member.
        /// </summary>
        skarbPanstwa = 1,
        skarbPanstwaZUW = 2,
        panstwowaOsobaPrawna = 3,
        gminyIZwiazkiMiedzygminne = 4,
        gminyIZwiazkiMiedzygminneZUW = 5,
        JSTOsobaPrawna = 6,
        osobyFizyczne = 7,
        spoldzielnie = 8,
        kosciolyIZwiazkiWyznaniowe = 9,
        wspolnotaGruntowa = 10,
        poweratyIZwiązkiPowiatow = 11,
        poweratyIZwiązkiPowiatowZUW = 12,
        wojewodztwa = 13,
        wojewodztwaZUW = 14,
        spolkiPrawaHandlowego = 15,
        innePodmioty = 16
    }
}
