/*
 * Scans a symbols folder into a two-level tree. Each subfolder becomes a Gis_Obiects group named
 * after it, holding one BDOT_Punkt per .dwg file, and each such leaf takes the file name without
 * its extension as its code. Code lookups, label lookups through Labels.txt in the same folder,
 * and template path resolution all go through that tree.
 */
namespace BDOT500.Repo
{
    using BDOT500.Model;
    using System.IO;
    using System.Linq;

    public class SymbolsRepository
    {
        public GISDBLabels Names;
        private string appPath;

        public SymbolsRepository(string appPath)
        {
            // For a missing folder the constructor returns early and leaves Symbols and Names
            // null; Get then answers null.
            if (!Directory.Exists(appPath))
                return;

            this.appPath = appPath;

            Symbols = new Gis_Obiects("BDOT500");
            // appPath is concatenated directly, so it must end with a directory separator.
            Names = new GISDBLabels(appPath + "Labels.txt");

            var dirs = Directory.GetDirectories(appPath)
                                .ToList();

            dirs.ForEach(d => {
                var name = Path.GetFileNameWithoutExtension(d);
                var table = new Gis_Obiects(name);

                var files = Directory.GetFiles(d, "*.dwg")
                                     .ToList();

                files.ForEach(s => { table.Add(Punkt(s)); });
                Symbols.Add(table);
            });
        }

        public Gis_Obiects Symbols { get; set; }

        public Gis_Obiect Get(string code)
        {
            if (Symbols == null)
                return null;

            return Symbols.GetByCode(code);
        }

        public string NameOf(Gis_Obiect n) { return Names.NameOf(n.kod); }

        private BDOT_Punkt Punkt(string s) { return new BDOT_Punkt(Path.GetFileNameWithoutExtension(s), s); }

        public Gis_Obiects Filter(string pattern) { return new Services.Gis_FilterByKodOrName(Symbols, pattern, Names).GetFiltered(); }

        /// <summary>
        /// Returns an empty string when the code is unknown or names a group rather than a
        /// BDOT_Punkt.
        /// </summary>
        public string TemplatePath(string code)
        {
            var node = Get(code);

            if (node == null)
                return "";

            var p = node as BDOT_Punkt;

            if (p == null)
                return "";

            return p.Path;
        }
    }
}
