/*
 * Builds an EGB_Dokumenty collection from a '|'-separated identifier list, one EGB_Dokument per
 * identifier; null or empty input gives an empty collection, not null.
 */
using BDOT500.DataModel.EGIB;

namespace BDOT500.Services
{
    public static class EGB_DokumentyBuilder
    {
        internal static EGB_Dokumenty FromString(string Data)
        {
            var dokuments = new EGB_Dokumenty();
            if (string.IsNullOrEmpty(Data)) return dokuments;
            // Empty pieces are skipped, so "a||b|" yields two documents.
            foreach (var idd in Data.Split('|'))
                if (!string.IsNullOrEmpty(idd))
                {
                    var d = new EGB_Dokument
                    {
                        idIIP = new EGB_IdentyfikatorIIP(idd)
                    };

                    dokuments.Add(d);
                }

            return dokuments;
        }
    }
}
