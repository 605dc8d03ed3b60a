/*
 * Checks that feature data survives two round trips. One goes through text lines, using
 * FeatureToStringsSerializer and FeatureFromStringsBuilder. The other goes through a GML file,
 * using EGIB_GML_Writer and EGIB_GML_Reader. Matching serialized lines are the test's measure of
 * two features being equal. The GML test also inspects the written XML directly before reading the
 * file back, and reads it a second time after its coordinate layout is changed.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.GML.EGIB;
using BDOT500.Services;
using Xunit;

namespace RenneVio.Tests.BDOT500
{
    /// <summary>The two forms a feature's data takes: the text lines kept on a drawn object, and GML files.</summary>
    public class FeatureDataTests
    {
        [Fact]
        public void Feature_written_to_strings_is_built_back_with_the_same_data()
        {
            FeatureBase dzialka = EGIB_SampleDataToExport.Dzialka;
            List<string> lines = FeatureToStringsSerializer.ToStrings(dzialka);

            FeatureBase back = new FeatureFromStringsBuilder(lines).Get();

            var d = Assert.IsType<EGB_DzialkaEwidencyjna>(back);
            Assert.Equal("241706_2.0001.1235/3", d.idDzialki);
            Assert.Equal("4e2c58e8-787e-4c1d-9d86-da28ca69bf74", d.idIIP.lokalnyId);
            Assert.Equal(3, d.klasouzytek.Count);
            // Comparing the full line list catches any field lost, altered or reordered in the
            // round trip, not only the three fields checked by name.
            Assert.Equal(lines, FeatureToStringsSerializer.ToStrings(back));
        }

        [Fact]
        public void Feature_collection_written_to_GML_is_read_back_by_its_reader()
        {
            // A random name keeps concurrent runs from sharing a file, and the finally block
            // deletes it even when an assertion fails.
            string path = Path.Combine(Path.GetTempPath(), "egib_" + Path.GetRandomFileName() + ".gml");
            var zalacznik = new EGB_Dokument { idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.0.EGIB", "zal-1", new System.DateTime(2024, 1, 2)), tytul = "Mapa" };
            // The attachment appears both as a feature of its own and inside the document's
            // zalaczniki, so the writer has to emit it as a separate element and as a reference to
            // it.
            var dokument = new EGB_Dokument { idIIP = new EGB_IdentyfikatorIIP("PL.PZGiK.0.EGIB", "dok-1", new System.DateTime(2024, 1, 2)), tytul = "Akt",
                                              zalaczniki = new EGB_Dokumenty { zalacznik } };
            var features = new List<FeatureBase> { EGIB_SampleDataToExport.Dzialka, EGIB_SampleDataToExport.Budynek, zalacznik, dokument };
            try
            {
                new EGIB_GML_Writer(path).Save(new EGIB_Features_GML("kolekcja", features));
                var links = System.Xml.Linq.XDocument.Load(path).Descendants().Select(e => e.Attribute("{http://www.w3.org/1999/xlink}type")).Where(a => a != null).ToList();
                Assert.Contains(links, a => a.Parent.Name.LocalName == "zalacznikDokumentu");
                Assert.All(links, a => Assert.Equal("simple", a.Value));
                var dokumenty = System.Xml.Linq.XDocument.Load(path).Descendants().Where(e => e.Name.LocalName == "EGB_Dokument").ToList();
                // Each expected gml:id joins the identifier's namespace, local id and date with
                // underscores, with hyphens in the time. For example, "zal-1" dated 2024-01-02 at
                // midnight ends in _zal-1_2024-01-02T00-00-00. The attachment comes first because
                // it precedes the document in the collection.
                Assert.Equal(new[] { "PL.PZGiK.0.EGIB_zal-1_2024-01-02T00-00-00", "PL.PZGiK.0.EGIB_dok-1_2024-01-02T00-00-00" }, dokumenty.Select(e => (string)e.Attribute("{http://www.opengis.net/gml/3.2}id")));

                List<FeatureBase> back = new EGIB_GML_Reader(path).Load();

                // The reader has to return the features in written order with the same runtime
                // types, because the loop pairs them by index.
                Assert.Equal(features.Select(f => f.GetType()), back.Select(f => f.GetType()));
                for (int i = 0; i < features.Count; i++)
                    Assert.Equal(FeatureToStringsSerializer.ToStrings(features[i]), FeatureToStringsSerializer.ToStrings(back[i]));

                // A file laid out by another program breaks its coordinate lists over lines.
                File.WriteAllText(path, Regex.Replace(File.ReadAllText(path), "(?<=<gml:posList>[^<]*) ", "\n\t"));
                // The lookbehind matches only spaces inside posList text, turning them into a
                // newline and a tab, so the reader has to accept that whitespace and still produce
                // the same features.
                Assert.Equal(back.Select(FeatureToStringsSerializer.ToStrings), new EGIB_GML_Reader(path).Load().Select(FeatureToStringsSerializer.ToStrings));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
