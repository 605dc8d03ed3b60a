/*
 * Kinds of holding with contiguous explicit codes 1 to 9, so a number outside that range matches
 * no member; innyRodzajWladania is code 5, not the last.
 */
namespace BDOT500.DataModel.EGIB
{
    public enum EGB_RodzajWladania
    {
        uzytkowanieWieczyste = 1,
        trwaleZarzad = 2,
        zarzad = 3,
        uzytkowanie = 4,
        innyRodzajWladania = 5,
        wykonywaniePrawaWlasnosciSPIInnychPrawRzeczowych = 6,
        gospodarzowanieZasobemNieruchomosciSPLubGmPowWoj = 7,
        gospodarzowanieGruntemSPPokrytymWodamiPowierzchniowymi = 8,
        wykonywanieZadanZarzadcyDrogPub = 9
    }
}
