/*
 * Collects property address objects (EGB_AdresNieruchomosci) from ObiektyHelper.ZrodloMagazynu()
 * and gives helpers to identify, describe and look them up. The source is the edit-session buffer
 * while a session is active, so unsaved addresses are found too. An address is identified by its
 * idIIP text: ToLink wraps it and FindByHref matches on it. Every lookup rescans the source.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using System.Collections.Generic;
using System.Text;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Pomocnik dla tabelarycznej klasy obiektów EGB_AdresNieruchomosci.
    /// </summary>
    public static class AdresyHelper
    {
        public const string LINK_TYPE = "EGB_AdresNieruchomosci";

        /// <summary>
        /// Returns a new list on each call, filtered by type; it is empty when the source holds no
        /// addresses.
        /// </summary>
        public static List<EGB_AdresNieruchomosci> GetAll()
        {
            List<EGB_AdresNieruchomosci> wynik = new List<EGB_AdresNieruchomosci>();
            foreach (FeatureBase f in ObiektyHelper.ZrodloMagazynu())
            {
                if (f is EGB_AdresNieruchomosci a)
                    wynik.Add(a);
            }
            return wynik;
        }

        public static string IdIIP(EGB_AdresNieruchomosci adres)
        {
            // Gives an empty string for a null address or a missing idIIP. Such an address can
            // never match in FindByHref, because that method rejects an empty href first.
            return adres == null || adres.idIIP == null ? string.Empty : adres.idIIP.ToString();
        }

        public static Link ToLink(EGB_AdresNieruchomosci adres)
        {
            return new Link(IdIIP(adres), LINK_TYPE, false);
        }

        /// <summary>
        /// A null field leaves only its label on that line, because concatenating null adds
        /// nothing.
        /// </summary>
        public static string Opis(EGB_AdresNieruchomosci adres)
        {
            if (adres == null)
                return "";
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Miejscowość: " + adres.nazwaMiejscowosci);
            sb.AppendLine("Id miejscowości: " + adres.idMiejscowosci);
            sb.AppendLine("Ulica: " + adres.nazwaUlicy);
            sb.AppendLine("Id ulicy: " + adres.idNazwyUlicy);
            sb.AppendLine("Nr porządkowy: " + adres.numerPorzadkowy);
            sb.AppendLine("Nr lokalu: " + adres.numerLokalu);
            return sb.ToString();
        }

        /// <summary>
        /// Linear scan over a freshly built list. When several addresses share an id, the first one
        /// in source order wins.
        /// </summary>
        public static EGB_AdresNieruchomosci FindByHref(string href)
        {
            if (string.IsNullOrEmpty(href))
                return null;
            foreach (EGB_AdresNieruchomosci a in GetAll())
            {
                if (IdIIP(a) == href)
                    return a;
            }
            return null;
        }
    }
}
