/*
 * Document kinds with explicit numeric codes, so a member's number stays fixed whatever order the
 * members are declared in.
 */
namespace BDOT500.DataModel.EGIB
{
    public enum EGB_RodzajDokumentu
    {
        umowaAktNotarialny = 1,
        AktWlasnosciZiemi = 2,
        decyzjaAdminInnaNizAWZ = 3,
        orzeczenieSaduPostanowienieWyrok = 4,
        wyciagOdpisZKsiegiWieczystej = 5,
        wyciagOdpisZKsiegiHipotecznej = 6,
        odpisAktKWLubZbioruDokumentu = 7,
        zawiadomienieZWydzialuKW = 8,
        wniosekWSprawieZmiany = 9,
        wyciagZDokumentacjiBudowyBudynku = 10,
        protokol = 11,
        ustawa = 12,
        rozporzadzenie = 13,
        uchwala = 14,
        zarzadzenie = 15,
        odpisWyciagZInnegoRejestruPublicznego = 16,
        pelnomocnictwo = 17,
        /// <summary>
        /// Numbering jumps from 17 to 19 and 18 has no member, so casting 18 gives a value that
        /// Enum.IsDefined rejects and ToString prints as the plain number.
        /// </summary>
        innyDokument = 19,
        dokArchitektoniczoBud = 20,
        dokPlanistyczny = 21,
        aktPoswiadczeniaDziedziczenia = 22,
        zawiadomienieZPESEL = 23,
        zgloszenieZmianySposobuUzytkowania = 24
    }
}
