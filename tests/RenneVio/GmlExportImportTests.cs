/*
 * Tests GML round trips for three feature families, both directly and through the host's import
 * and export commands. Family builds sample features and presentations, Write saves them with that
 * family's writer to a temp file, and Read loads them back with the matching reader. AssertSame
 * compares features by their string serialization, ignoring order. Run drives a command under a
 * test licence and answers each visible form as it appears, while Import starts a fresh drawing,
 * imports each file and collects every model-space entity with Drawn. Each test deletes the files
 * it writes in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BDOT500.DataModel;
using BDOT500.DataModel.BDOT500;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.GESUT;
using BDOT500.GML;
using BDOT500.GML.EGIB;
using BDOT500.GML.GESUT;
using BDOT500.GML.OT;
using BDOT500.GUI.Views;
using BDOT500.Services;
using global::RenneVio.services;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Hosting;
using G = BDOT500.DataModel.Geometry;

namespace RenneVio.Tests.RenneVio
{
    /// <summary>BDOT500_GML_Export, the export of non-graphic objects and BDOT500_GML_Import:
    /// GML files of each family written and read, drawn into the host and exported from it.</summary>
    [Collection("host")]
    public class GmlExportImportTests
    {
        /// <summary>
        /// Default spatial reference for geometries built here; some labels pass EPSG::2177 to At
        /// instead.
        /// </summary>
        const string Srs = "urn:ogc:def:crs:EPSG::2178";

        /// <summary>
        /// Builds a new feature from the sample's string form, so the test changes that copy (its
        /// kind or geometry) and not the shared sample object.
        /// </summary>
        static T Copy<T>(FeatureBase f) where T : FeatureBase => (T)new FeatureFromStringsBuilder(FeatureToStringsSerializer.ToStrings(f)).Get();

        static T Label<T>(T pg, string kod, FeatureBase target, Etykieta etykieta = null) where T : PrezentacjaGraficzna
        {
            // The id comes from the code alone, so two presentations of one code get the same id
            // unless the caller renames one, as the EGIB family does.
            pg.id = "PG-" + kod;
            pg.kodObiektu = kod;
            // Links the presentation to its target by the id ID_Reader reads from that feature.
            pg.obiektPrzedstawiany = new Link(ID_Reader.Get(target), "simple", false);
            // Without a label the presentation is returned empty, and the caller may add geometry
            // to it, as the parcel outline does.
            if (etykieta == null) return pg;
            // Every label passed in gets justification 7 and rotation 0, so the expected and
            // read-back strings agree on both.
            etykieta.justyfikacja = 7;
            etykieta.katObrotu = 0;
            pg.etykiety.Add(etykieta);
            return pg;
        }

        /// <summary>
        /// The point's id is "e-" plus x, e.g. At(5692086, 7479133) gets the id "e-5692086".
        /// </summary>
        static G.Point At(double x, double y, string srs = Srs) => new G.Point(x, y, "e-" + x, srs);

        /// <summary>A few features of one family and a presentation, as a file of that family holds them.</summary>
        static List<FeatureBase> Family(string family)
        {
            // Anything other than "OT" or "EGIB" falls to the default branch, so the theories'
            // "GESUT" builds the GESUT set.
            switch (family)
            {
                case "OT":
                    var wiadukt = Copy<OT_Komunikacja>(OT_SampleDataToExport.otku);
                    wiadukt.rodzajObiektu = OT_RodzajKomunikacja.wiadukt;
                    var rzedna = OT_SampleDataToExport.rzedna;
                    var otLabel = Label(new OT_PrezentacjaGraficzna(), "OTRN", rzedna, new OT_Etykieta(At(5692086, 7479133)));
                    var basen = Copy<OT_SportIRekreacja>(OT_SampleDataToExport.otsi);
                    basen.RodzajObiektu = OT_RodzajObiektuSport.basenOdkryty;
                    // This label's point uses EPSG::2177, not the default Srs.
                    var basenLabel = Label(new OT_PrezentacjaGraficzna(), "OTSB", basen, new OT_Etykieta(At(5506095, 6585880, "urn:ogc:def:crs:EPSG::2177")));
                    return new List<FeatureBase> { rzedna, OT_SampleDataToExport.zagospodarowanie, OT_SampleDataToExport.otbs, wiadukt, otLabel, basen, basenLabel };
                case "EGIB":
                    var dzialka = (EGB_DzialkaEwidencyjna)EGIB_SampleDataToExport.Dzialka;
                    var adres = EGIB_SampleDataToExport.AdresNieruchomosci;
                    var numer = Label(new EGB_PrezentacjaGraficzna(), "EGDE", dzialka, new EGB_Etykieta(At(5505861, 6577170, "urn:ogc:def:crs:EPSG::2177")));
                    numer.id = "PG-EGDE-numer";   // the parcel's number, a presentation of its own read before the outline's
                    // A second EGDE presentation with no label, which carries the parcel's own
                    // geometry.
                    var surface = Label(new EGB_PrezentacjaGraficzna(), "EGDE", dzialka);
                    surface.geometrie.Add(dzialka.geometria);
                    var adresLabel = Label(new EGB_PrezentacjaGraficzna(), "EGAD", adres, new EGB_Etykieta(At(5505861, 6577174.55, "urn:ogc:def:crs:EPSG::2177")));
                    var punkt = Copy<EGB_PunktGraniczny>(EGIB_SampleDataToExport.PunktGraniczny);
                    punkt.sposobPozyskania = null;   // as the EGPG command and the TXT import leave it
                    return new List<FeatureBase> { dzialka, numer, surface, adres, adresLabel, punkt };
                default:
                    var slup = Copy<GES_InneUrzadzeniaTowarzyszace>(GESUT_SampleDataToExport.slupTrakcyjny);
                    slup.rodzajUrzadzenia = GES_RodzajInneUrzadzTow.slupPrzewNapowietrznych;
                    // A closed ring of three distinct corners, a right triangle with 2 m legs,
                    // which replaces the sample pole's geometry.
                    var ring = new NetTopologySuite.Geometries.LinearRing(new[] { new NetTopologySuite.Geometries.Coordinate(5692050, 7479110),
                        new NetTopologySuite.Geometries.Coordinate(5692052, 7479110), new NetTopologySuite.Geometries.Coordinate(5692052, 7479112),
                        new NetTopologySuite.Geometries.Coordinate(5692050, 7479110) });
                    // The ring is wrapped as one polygon in a multisurface before it is set on the
                    // pole.
                    var ms = new G.MultiSurface("ms-slup", Srs);
                    ms.Add(new G.Polygon(ring, "p-slup", Srs));
                    slup.geometria = ms;
                    var wodociag = GESUT_SampleDataToExport.wodociag;
                    var gesLabel = Label(new GES_PrezentacjaGraficzna(), "SUWP", wodociag, new GES_Etykieta(At(5692065, 7479125)));
                    return new List<FeatureBase> { wodociag, GESUT_SampleDataToExport.kanalizacja, slup, gesLabel };
            }
        }

        static string Write(string family, List<FeatureBase> features)
        {
            // A random name in the temp folder keeps files of different tests and runs apart; the
            // family name in it only helps tell them apart.
            string path = Path.Combine(Path.GetTempPath(), "gml_" + family + "_" + Path.GetRandomFileName() + ".gml");
            // The writer and feature collection follow the family; any family other than OT or
            // EGIB is written as GESUT.
            if (family == "OT") new BDOT_GML_Writer(path).Save(new OT_Features_GML("ot", features));
            else if (family == "EGIB") new EGIB_GML_Writer(path).Save(new EGIB_Features_GML("egib", features));
            else new GESUT_GML_Writer(path).Save(new GES_Features_GML("gesut", features));
            return path;
        }

        /// <summary>
        /// Chooses the reader by the same rule as Write, so a path written for a family is read by
        /// that family's reader.
        /// </summary>
        static List<FeatureBase> Read(string family, string path) =>
            family == "OT" ? new OT_GML_Reader(path).Load() : family == "EGIB" ? new EGIB_GML_Reader(path).Load() : new GES_GML_Reader(path).Load();

        /// <summary>
        /// Each feature becomes its serialized lines joined by newlines, and both sequences are
        /// sorted, so order is ignored but count and content must match, duplicates included.
        /// </summary>
        static void AssertSame(IEnumerable<FeatureBase> expected, IEnumerable<FeatureBase> actual) =>
            Assert.Equal(expected.Select(FeatureToStringsSerializer.ToStrings).Select(l => string.Join("\n", l)).OrderBy(s => s),
                         actual.Select(FeatureToStringsSerializer.ToStrings).Select(l => string.Join("\n", l)).OrderBy(s => s));

        /// <summary>Runs <paramref name="input"/> with a licence; each file dialog gets the next path, the non-graphic
        /// manager exports and then closes, the export form exports all, a message box is closed.</summary>
        static string Run(string input, List<string> defaults, params string[] paths)
        {
            // next picks the path for each file dialog in turn; managerShown lets the manager form
            // export on its first appearance and close on later ones.
            int next = 0, managerShown = 0;
            // The licence is set for this run only and cleared in finally even if the run throws.
            global::RenneVio.PlugInApplication.SetLicense(new TestLicense());
            try
            {
                return HostHelper.Run<Form>(input, _ =>
                {
                    // The callback answers the last visible open form, taken as the one now
                    // waiting for input.
                    Form f = Application.OpenForms.Cast<Form>().Last(x => x.Visible);
                    var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                    Button button(string text) => f.Controls.OfType<Button>().First(b => b.Text == text);
                    // A file dialog is recognised by its form's private owner field; the file name
                    // is typed into its private combo box and the private open/save handler is
                    // invoked, so it completes without user input.
                    if (f.GetType().GetField("owner", flags)?.GetValue(f) is FileDialog dlg)
                    {
                        // When a list is given, the name the dialog proposed is recorded before it
                        // is overwritten; the export test checks it.
                        defaults?.Add(dlg.FileName);
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dlg)).Text = paths[next++];
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", flags).Invoke(dlg, new object[] { null, EventArgs.Empty });
                    }
                    else if (f is ObiektyNiegraficzneManagerForm)
                        button(managerShown++ == 0 ? "Eksportuj" : "Zamknij").PerformClick();
                    else if (f is ObiektyEksportForm)
                    {
                        // Selects every object before exporting, so the form exports all that it
                        // lists.
                        button("Zaznacz wszystko").PerformClick();
                        button("Eksportuj").PerformClick();
                    }
                    else f.Close();
                });
            }
            finally
            {
                // Clears the licence so later tests start without one.
                global::RenneVio.PlugInApplication.SetLicense(null);
            }
        }

        /// <summary>Every entity of model space: its handle, layer and the features stored on it.</summary>
        static List<(string handle, string layer, List<FeatureBase> data)> Drawn()
        {
            // Lists model space in a new transaction; each entity's features are read from its
            // XRecord store, and the handle lets tests select it later by "#handle".
            var db = Host.ActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var ms = (BlockTableRecord)tr.GetObject(((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForRead);
                return ms.Cast<ObjectId>().Select(id => (Entity)tr.GetObject(id, OpenMode.ForRead))
                    .Select(e => (e.Handle.ToString(), e.Layer, new Map_DataStoreByXRecord(e.ObjectId, tr).GetFeaturesPlytko())).ToList();
            }
        }

        /// <summary>
        /// A new drawing, then one "BDOT500_GML_Import" line per file; e.g. two files give the
        /// command twice, and the file dialogs receive the paths in the same order.
        /// </summary>
        static List<(string handle, string layer, List<FeatureBase> data)> Import(params string[] files)
        {
            PlugInStartTests.Load();
            Host.NewDrawing();
            Run(string.Concat(files.Select(_ => "BDOT500_GML_Import\n")), null, files);
            return Drawn();
        }

        [Theory]
        [InlineData("OT")]
        [InlineData("EGIB")]
        [InlineData("GESUT")]
        public void Each_writer_writes_a_file_its_reader_reads_back_with_the_same_features(string family)
        {
            List<FeatureBase> features = Family(family);
            string path = Write(family, features);
            try
            {
                // XDocument.Load throws on XML that is not well formed, so a broken file fails
                // here before the reader runs.
                System.Xml.Linq.XDocument.Load(path);
                List<FeatureBase> back = Read(family, path);

                AssertSame(features, back);
                // Also checks that each presentation keeps its count of geometries plus labels in
                // order; e.g. the EGIB parcel number gives 0 + 1 and its outline 1 + 0.
                Assert.Equal(features.OfType<PrezentacjaGraficzna>().Select(p => p.geometrie.Count + p.etykiety.Count),
                             back.OfType<PrezentacjaGraficzna>().Select(p => p.geometrie.Count + p.etykiety.Count));
            }
            finally { File.Delete(path); }
        }

        /// <summary>
        /// One layer per drawn entity, sorted ordinally; EGIB draws four entities for six features
        /// because an entity can carry more than one feature.
        /// </summary>
        [Theory]
        [InlineData("OT", "RenneVio_OTBS RenneVio_OTKW RenneVio_OTRN RenneVio_OTRN RenneVio_OTSB RenneVio_OTSB RenneVio_OTZL")]
        [InlineData("EGIB", "RenneVio_EGB_Adres RenneVio_EGDE RenneVio_EGDE RenneVio_EGPG")]
        [InlineData("GESUT", "RenneVio_SUKP RenneVio_SUPP RenneVio_SUWP RenneVio_SUWP")]
        public void GML_Import_draws_every_feature_of_a_file_on_its_layer_with_its_data(string family, string layers)
        {
            List<FeatureBase> features = Family(family);
            string path = Write(family, features);
            try
            {
                var drawn = Import(path);

                Assert.Equal(layers, string.Join(" ", drawn.Select(d => d.layer).OrderBy(l => l, StringComparer.Ordinal)));
                // Features stored on entities and those kept in the model-space store must
                // together equal what the reader gives.
                var stored = drawn.SelectMany(d => d.data).ToList();
                using (Transaction tr = Host.ActiveDocument.Database.TransactionManager.StartTransaction())
                    stored.AddRange(new Map_DataStoreInModelSpace(tr).GetFeaturesPlytko());
                // The expectation is what the reader loads from the file, not the Family list it
                // was written from.
                AssertSame(Read(family, path), stored);
                if (family == "EGIB")   // the presentation of the parcel's outline is kept on the parcel itself
                    Assert.Contains(drawn, d => d.data.Count == 2 && d.data[0] is EGB_DzialkaEwidencyjna && d.data[1] is EGB_PrezentacjaGraficzna);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void GML_Import_draws_a_building_with_a_single_outline_and_keeps_its_data_readable()
        {
            // A closed ring of three distinct corners, read back later as the building's single
            // outline.
            var ring = new NetTopologySuite.Geometries.LinearRing(new[] { new NetTopologySuite.Geometries.Coordinate(5692060, 7479100),
                new NetTopologySuite.Geometries.Coordinate(5692060, 7479110), new NetTopologySuite.Geometries.Coordinate(5692070, 7479110),
                new NetTopologySuite.Geometries.Coordinate(5692060, 7479100) });
            var budynek = new OT_BudynekNiewykazanyWEGIB(RodzajWgKST.Mieszkalny, new G.Surface("s-bud", Srs, ring)) { startObiekt = new DateTime(2026, 1, 2),
                startWersjaObiekt = new DateTime(2026, 1, 2), LocalID = new idIIP(new OT_IdentyfikatorIIP("PL.PZGiK.0.BDOT500", "bud-1", new DateTime(2026, 1, 2))) };
            string path = Write("OT", new List<FeatureBase> { budynek });
            try
            {
                // Single throws unless the import draws exactly one entity holding exactly one
                // feature.
                var stored = (OT_BudynekNiewykazanyWEGIB)Import(path).Single().data.Single();

                // The stored geometry must be a multisurface with one surface whose coordinates
                // equal the ring's, in the same order.
                Assert.Equal(ring.Coordinates, ((G.MultiSurface)stored.geometria).Surfaces.Single().Coordinates.Coordinates);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void GML_Import_draws_features_and_presentations_as_stored()
        {
            // Shorthand for a planar coordinate.
            NetTopologySuite.Geometries.Coordinate c(double x, double y) => new NetTopologySuite.Geometries.Coordinate(x, y);
            // A 4 by 4 closed square starting at (x, 7479110), five coordinates with the first
            // repeated.
            G.Surface square(double x, string id) => new G.Surface(id, Srs, new NetTopologySuite.Geometries.LinearRing(new[] { c(x, 7479110), c(x + 4, 7479110), c(x + 4, 7479114), c(x, 7479114), c(x, 7479110) }));
            // The feature is generated from its code and geometry by FeatureDataGenerator.
            var otdt = new FeatureDataGenerator("OTDT", square(5692050, "s-otdt")).Get();
            var otdtLabel = Label(new OT_PrezentacjaGraficzna(), "OTDT", otdt, new OT_Etykieta(At(5692051, 7479111)));
            var otks = new FeatureDataGenerator("OTKS", square(5692060, "s-otks")).Get();
            var otksHatch = Label(new OT_PrezentacjaGraficzna(), "OTKS", otks);
            // The hatch presentation holds a line at 5692061 from 7479110 to 7479114, checked
            // later among the stairs block's entities.
            otksHatch.geometrie.Add(new G.LineString("l-otks", Srs, new NetTopologySuite.Geometries.CoordinateList { c(5692061, 7479110), c(5692061, 7479114) }));
            var sutk = new FeatureDataGenerator("SUTK", At(5692070, 7479112)).Get();
            var sutkLabel = Label(new GES_PrezentacjaGraficzna(), "SUTK", sutk, new GES_Etykieta(At(5692071, 7479113)));
            // A retaining wall given clockwise: its strokes run the whole wall.
            var otdn = new FeatureDataGenerator("OTDN", new G.Surface("s-otdn", Srs, new NetTopologySuite.Geometries.LinearRing(new[] {
                c(5692080, 7479112), c(5692080, 7479110), c(5692100, 7479110), c(5692100, 7479112), c(5692080, 7479112) }))).Get();
            // OT and GESUT features go to separate files, imported in two runs into the same
            // drawing.
            string ot = Write("OT", new List<FeatureBase> { otdt, otdtLabel, otks, otksHatch, otdn }), gesut = Write("GESUT", new List<FeatureBase> { sutk, sutkLabel });
            try
            {
                PlugInStartTests.Load();
                Host.NewDrawing();
                // Only the OT run's output is kept and checked for the not-imported message.
                string output = Run("BDOT500_GML_Import\n", null, ot);
                Run("BDOT500_GML_Import\n", null, gesut);

                Assert.DoesNotContain("Nie zaimportowany", output);
                var db = Host.ActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var drawn = ((BlockTableRecord)tr.GetObject(db.CurrentSpaceId, OpenMode.ForRead)).Cast<ObjectId>().Select(id => (Entity)tr.GetObject(id, OpenMode.ForRead)).ToList();
                    // The label's X and Y are compared sorted, so the check holds whichever axis
                    // the drawing puts first: {5692051, 7479111}.
                    var labelAt = drawn.OfType<BlockReference>().Single(b => b.Name.StartsWith("OTDT_B")).Position;
                    Assert.Equal(new[] { 5692051.0, 7479111 }, new[] { labelAt.X, labelAt.Y }.OrderBy(v => v));
                    // Exactly one MText in model space reads "ts", and it must be attached
                    // top-left.
                    Assert.Equal(AttachmentPoint.TopLeft, drawn.OfType<MText>().Single(t => t.Contents == "ts").Attachment);
                    var stairs = drawn.OfType<BlockReference>().Single(b => b.Layer == "RenneVio_OTKS");
                    // The stairs block's inner entities must hold no hatch and a curve with the
                    // value 5692061 in two of its four endpoint coordinates, the line added at
                    // 230.
                    var inStairs = ((BlockTableRecord)tr.GetObject(stairs.BlockTableRecord, OpenMode.ForRead)).Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).ToList();
                    Assert.DoesNotContain(inStairs, e => e is Hatch);
                    Assert.Contains(inStairs, e => e is Curve l && new[] { l.StartPoint.X, l.StartPoint.Y, l.EndPoint.X, l.EndPoint.Y }.Count(v => v == 5692061) == 2);
                    var wall = drawn.OfType<BlockReference>().Single(b => b.Layer == "RenneVio_OTDN");
                    // Only Line entities of the wall block are taken as strokes.
                    var strokes = ((BlockTableRecord)tr.GetObject(wall.BlockTableRecord, OpenMode.ForRead)).Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead)).OfType<Line>().ToList();
                    // The wall's first coordinate runs from 5692080 to 5692100, so finding it on Y
                    // shows the drawing puts the file's first coordinate on its Y axis.
                    Assert.Contains(strokes, l => l.StartPoint.Y > 5692095);   // the far end, 20 m on
                }
            }
            finally { File.Delete(ot); File.Delete(gesut); }
        }

        [Fact]
        public void GML_Import_refuses_a_file_that_is_not_GML()
        {
            string path = Path.Combine(Path.GetTempPath(), "gml_not_" + Path.GetRandomFileName() + ".gml");
            // Semicolon-separated text, not XML, so the importer's XML parsing fails.
            File.WriteAllText(path, "Nr;X;Y\n1;5692000;7479000\n");
            try
            {
                PlugInStartTests.Load();
                Host.NewDrawing();
                string output = Run("BDOT500_GML_Import\n", null, path);

                // The XML parser's message reaches the output and nothing is drawn.
                Assert.Contains("There is an error in XML document", output);
                Assert.Empty(Drawn());
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void GML_Export_writes_a_file_per_family_present_named_after_the_registration_number()
        {
            // OT and GESUT files only, so the drawing holds no EGIB features to export.
            string ot = Write("OT", Family("OT")), gesut = Write("GESUT", Family("GESUT"));
            string target = Path.Combine(Path.GetTempPath(), "gml_export_" + Path.GetRandomFileName());
            string settings = null, kept = null;
            try
            {
                var drawn = Import(ot, gesut);
                // The settings file's text is kept so the finally block can put it back.
                settings = Path.Combine(global::RenneVio.PlugInApplication.Appdata.ConfigsPath, "Settings.ini");
                kept = File.ReadAllText(settings);
                // Sets the registration number; the export dialog then proposes that number
                // followed by "-BDOT500.gml".
                File.WriteAllText(settings, "[Report number]\nNumber = GKN.6640.12.2026\n");
                var defaults = new List<string>();

                // The command, one "#handle" line per entity to select it, then an empty line to
                // end the selection; every entity is selected in this run.
                Run("BDOT500_GML_Export\n" + string.Concat(drawn.Select(d => "#" + d.handle + "\n")) + "\n", defaults, target + ".gml");
                // The second run selects only entities on SU layers, all GESUT.
                Run("BDOT500_GML_Export\n" + string.Concat(drawn.Where(d => d.layer.StartsWith("RenneVio_SU")).Select(d => "#" + d.handle + "\n")) + "\n", null, target + "_1.gml");

                Assert.Equal("GKN.6640.12.2026-BDOT500.gml", defaults.Single());
                // The chosen path itself is not written when two families are present; each family
                // gets its own suffixed file, and none for EGIB.
                Assert.False(File.Exists(target + ".gml") || File.Exists(target + "_EGIB.gml"));
                AssertSame(Read("OT", ot), Read("OT", target + "_BDOT.gml"));
                AssertSame(Read("GESUT", gesut), Read("GESUT", target + "_GESUT.gml"));
                // With one family selected, the file is written at the chosen name itself, and no
                // suffixed files appear.
                AssertSame(Read("GESUT", gesut), Read("GESUT", target + "_1.gml"));
                Assert.False(File.Exists(target + "_1_GESUT.gml") || File.Exists(target + "_1_BDOT.gml"));
            }
            finally
            {
                // Restores the settings only if they were read, so a failure before that leaves
                // the file alone.
                if (kept != null) File.WriteAllText(settings, kept);
                // Deletes every temp file whose name starts with the target's, covering all
                // suffixed outputs, plus the two input files.
                foreach (string f in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(target) + "*").Concat(new[] { ot, gesut }))
                    File.Delete(f);
            }
        }

        [Fact]
        public void Non_graphic_objects_are_exported_from_the_manager_through_the_export_form()
        {
            string target = Path.Combine(Path.GetTempPath(), "gml_ng_" + Path.GetRandomFileName() + ".gml");
            var adres = EGIB_SampleDataToExport.AdresNieruchomosci;
            try
            {
                PlugInStartTests.Load();
                Host.NewDrawing();
                // The non-graphic provider is left holding only the address.
                ObiektyNiegraficzneProviderFactory.Current.ReplaceAll(new List<FeatureBase> { adres });

                // Run clicks Export in the manager, which opens the export form; that form selects
                // all and exports to the path given to the file dialog, and the manager closes on
                // its next appearance.
                Run("ManageNongraphicObjects\n", null, target);

                // The written file must hold exactly the address, read back with the EGIB reader.
                AssertSame(new[] { adres }, new EGIB_GML_Reader(target).Load());
            }
            finally { File.Delete(target); }
        }
    }
}
