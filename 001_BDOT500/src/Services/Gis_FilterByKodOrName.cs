/*
 * Builds a filtered copy of a tree of Gis_Obiects groups. It keeps entries whose kod, or the name
 * GISDBLabels gives for that kod, contains the pattern ignoring case, and entries that hold such a
 * match deeper down. The public GetFiltered names the result after the pattern.
 */
using BDOT500.Model;
using BDOT500.Repo;
using System.Linq;
namespace BDOT500.Services
{
    public class Gis_FilterByKodOrName : Gis_Filter
    {
        private string pattern;
        private GISDBLabels Names;
        private Gis_Obiects _symbols;

        public Gis_FilterByKodOrName(Gis_Obiects s, string p, GISDBLabels n)
        {
            pattern = p;
            Names = n;
            _symbols = s;
        }

        public Gis_Obiects Symbols => _symbols;

        public Gis_Obiects GetFiltered()
        {
            var filtered = GetFiltered(Symbols);
            filtered.Name = pattern;
            return filtered;
        }



        private Gis_Obiects GetFiltered(Gis_Obiects items)
        {
            var filteredOBs = new Gis_Obiects(items.Name);
            foreach (var item in items)
            {
                // Only group items are examined here; a plain Gis_Obiect lying directly in items
                // is not copied. A fitting group is added whole, and its fitting direct children
                // are also added as a new group named after items.
                if (item is Gis_Obiects)
                {
                    if (fits(item))
                        filteredOBs.Add(item);
                    var subfiltered = new Gis_Obiects(items.Name, (item as Gis_Obiects).Where(o => fits(o))
                        .ToList());
                    if (subfiltered.Count > 0)
                        filteredOBs.Add(subfiltered);
                }
            }
            return filteredOBs;
        }
        private  bool fits(Gis_Obiect o)
        {
            // Checks run cheapest first: kod, then label, then a recursive filter of nested
            // groups.
            if (o.kod.IndexOf(pattern, System.StringComparison.OrdinalIgnoreCase) >= 0)
                return true;
            if (Names.NameOf(o.kod).IndexOf(pattern, System.StringComparison.OrdinalIgnoreCase) >= 0)
                return true;
            if (o is Gis_Obiects)
            {
                var subfiltered = GetFiltered(o as Gis_Obiects);
                if (subfiltered != null && subfiltered.Count > 0)
                    return true;
            }
            return false;
        }

    }
}
