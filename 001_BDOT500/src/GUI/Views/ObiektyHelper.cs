/*
 * Shared helpers for non-graphic objects. They read the idIIP of the four supported types, find an
 * object by that id, and build label and detail text. That text comes from registry delegates,
 * with fallbacks to the id or the type name. ZrodloMagazynu picks the object source, preferring
 * the edit-session buffer over the registered provider.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using System.Collections.Generic;

namespace BDOT500.GUI.Views
{
    public static class ObiektyHelper
    {
        /// <summary>
        /// Only the four types checked below yield an id. Any other type, or a missing idIIP, gives
        /// an empty string.
        /// </summary>
        public static string IdIIP(FeatureBase f)
        {
            if (f == null)
                return string.Empty;
            if (f is EGB_OgolnyObiekt og)
                return og.idIIP == null ? string.Empty : og.idIIP.ToString();
            if (f is EGB_Dokument doc)
                return doc.idIIP == null ? string.Empty : doc.idIIP.ToString();
            if (f is EGB_OperatTechniczny op)
                return op.idIIP == null ? string.Empty : op.idIIP.ToString();
            if (f is EGB_Zmiana zm)
                return zm.idIIP == null ? string.Empty : zm.idIIP.ToString();
            return string.Empty;
        }

        /// <summary>
        /// Reads the provider directly, not ZrodloMagazynu, so objects that exist only in an edit
        /// session are not found. It throws when no provider is registered.
        /// </summary>
        public static FeatureBase FindByIdIIP(string href)
        {
            return FindByIdIIP(href, ObiektyNiegraficzneProviderFactory.Current.GetAll());
        }

        public static FeatureBase FindByIdIIP(string href, List<FeatureBase> magazyn)
        {
            // An empty href returns null, so objects without an id, whose IdIIP is empty, never
            // match.
            if (string.IsNullOrEmpty(href) || magazyn == null)
                return null;
            foreach (FeatureBase f in magazyn)
            {
                if (IdIIP(f) == href)
                    return f;
            }
            return null;
        }

        /// <summary>
        /// Fallback order: registry delegate, then idIIP, then type name. For example, an
        /// unregistered EGB_Dokument with no idIIP is labelled "EGB_Dokument".
        /// </summary>
        public static string Etykieta(FeatureBase f)
        {
            if (f == null)
                return string.Empty;
            TypObiektuNiegraficznego typ = RejestrObiektowNiegraficznych.DlaTypu(f.GetType());
            if (typ != null && typ.Etykieta != null)
                return typ.Etykieta(f);
            string id = IdIIP(f);
            return string.IsNullOrEmpty(id) ? f.GetType().Name : id;
        }

        public static string Szczegoly(FeatureBase f)
        {
            if (f == null)
                return string.Empty;
            TypObiektuNiegraficznego typ = RejestrObiektowNiegraficznych.DlaTypu(f.GetType());
            if (typ != null && typ.Szczegoly != null)
                return typ.Szczegoly(f);
            // Without a details delegate, the details text is the same as the label.
            return Etykieta(f);
        }

        /// <summary>
        /// While the manager form has a session open, pickers and export see its unsaved additions
        /// and removals here.
        /// </summary>
        public static List<FeatureBase> ZrodloMagazynu()
        {
            if (ObiektyEdycjaSesja.Aktywna)
                return ObiektyEdycjaSesja.Aktualne();
            return ObiektyNiegraficzneProviderFactory.Current.GetAll();
        }
    }
}
