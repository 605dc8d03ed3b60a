/*
 * Runs the plug-in's map editing, search, check and copy commands through the host's command line,
 * then reads the drawing and the stored feature data back to check the results. Each test starts
 * with a fresh drawing and a license set by the constructor, and Dispose clears the license again.
 * The "host" collection keeps these tests from running in parallel with others that share the
 * host. Draw builds rectangles, saves a generated feature on them through the store's non-public
 * Save, and returns the "#handle" text that is typed as a pick; Id turns that text back into an
 * ObjectId. Data, StoredId, Vertices, Entities and StoredPoints each read results in a transaction
 * of their own, and Implied reads the selection that a command leaves behind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.GUI.Views;
using BDOT500.Services;
using global::RenneVio.services;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Hosting;

namespace RenneVio.Tests.RenneVio
{
    /// <summary>The editing, search, check and copy commands, each run in the host on a
    /// drawing made for it: rectangles whose data is stored with Map_DataStoreByXRecord.Save.</summary>
    [Collection("host")]
    public class ToolsTests : IDisposable
    {
        /// <summary>
        /// Runs before every test, so each test works on a new drawing; Entities relies on this
        /// when it expects one or two objects in model space.
        /// </summary>
        public ToolsTests()
        {
            PlugInStartTests.Load();
            Host.NewDrawing();
            global::RenneVio.PlugInApplication.SetLicense(new TestLicense());
        }

        /// <summary>
        /// Removes the license the constructor set, so it does not carry past this test.
        /// </summary>
        public void Dispose() => global::RenneVio.PlugInApplication.SetLicense(null);

        static Database Db => Host.ActiveDocument.Database;

        /// <summary>
        /// Returns the command-line output text that the asserts search; the second out value is
        /// discarded.
        /// </summary>
        static string Run(string input) => HostHelper.Run(input, out _);

        /// <summary>A closed rectangle x..x+w by 0..3; with a code, the feature the generator makes
        /// for it (changed by <paramref name="change"/>) is saved on it. Returns "#handle".</summary>
        static string Draw(string kod, double x, double w, Action<FeatureBase> change = null)
        {
            // A single transaction both creates the polyline and saves its data, and it is
            // committed only at the end, after the handle has been read.
            using (Transaction tr = Db.TransactionManager.StartTransaction())
            {
                var pl = new Polyline();
                var corners = new[] { new Point2d(x, 0), new Point2d(x + w, 0), new Point2d(x + w, 3), new Point2d(x, 3) };
                // Vertices are added in the order (x,0), (x+w,0), (x+w,3), (x,3); for example,
                // Draw(..., 20, 2) spans 20..22 by 0..3. The outline is closed rather than given a
                // repeated first point, so Vertices returns four points.
                for (int i = 0; i < 4; i++) pl.AddVertexAt(i, corners[i], 0, 0, 0);
                pl.Closed = true;
                var ms = (BlockTableRecord)tr.GetObject(ZWLibrary.Blocks.ModelSpace(tr), OpenMode.ForWrite);
                ms.AppendEntity(pl);
                tr.AddNewlyCreatedDBObject(pl, true);
                if (kod != null)
                {
                    var g = new GeometryProviderFromEntities();
                    // Codes starting with "EG" use the EGiB generator. OTBU gets multi-surface
                    // geometry, and every other code gets a single surface.
                    FeatureBase f = kod.StartsWith("EG") ? new EGB_FeatureDataGenerator(kod, g.Surface(pl)).Get()
                        : new FeatureDataGenerator(kod, kod == "OTBU" ? g.MultiSurface(pl) : g.Surface(pl)).Get();
                    // The change is applied before Save, so values set in it, such as a copied
                    // LocalID or a reference, are what gets stored.
                    change?.Invoke(f);
                    Save(pl, f, tr);
                }
                tr.Commit();
                // Handle text is hexadecimal, which matches how Id parses it; the "#" prefix is
                // the form the commands below take as a pick.
                return "#" + pl.Handle;
            }
        }

        /// <summary>
        /// Looks up the non-public instance Save that takes exactly a FeatureBase. If that
        /// signature changes, GetMethod returns null and the Invoke call throws.
        /// </summary>
        static void Save(Entity e, FeatureBase f, Transaction tr) =>
            typeof(Map_DataStoreByXRecord).GetMethod("Save", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(FeatureBase) }, null)
                .Invoke(new Map_DataStoreByXRecord(e, tr), new object[] { f });

        /// <summary>
        /// Drops the leading "#" and parses the rest as hexadecimal, so "#2A" becomes handle 42.
        /// </summary>
        static ObjectId Id(string picked) => Db.GetObjectId(false, new Handle(Convert.ToInt64(picked.Substring(1), 16)), 0);

        /// <summary>The features stored on the entity, read back with the project's store.</summary>
        static List<FeatureBase> Data(string picked)
        {
            // The transaction is only read from and never committed; disposing it ends it.
            using (Transaction tr = Db.TransactionManager.StartTransaction())
                return new Map_DataStoreByXRecord(Id(picked), tr).GetFeaturesPlytko();
        }

        /// <summary>
        /// Single throws unless exactly one feature is stored on the entity.
        /// </summary>
        static string StoredId(string picked) => ID_Reader.Get(Data(picked).Single());

        static List<ObjectId> Entities()
        {
            using (Transaction tr = Db.TransactionManager.StartTransaction())
                return ((BlockTableRecord)tr.GetObject(ZWLibrary.Blocks.ModelSpace(tr), OpenMode.ForRead)).Cast<ObjectId>().ToList();
        }

        /// <summary>The vertices of a polyline, read in a transaction of their own.</summary>
        static List<Point2d> Vertices(ObjectId id)
        {
            using (Transaction tr = Db.TransactionManager.StartTransaction())
                return ((Polyline)tr.GetObject(id, OpenMode.ForRead)).Coordinates();
        }

        /// <summary>
        /// Lists the objects a search command left selected, in the same "#handle" form that Draw
        /// returns.
        /// </summary>
        static string[] Implied() => Host.ActiveDocument.Editor.SelectImplied().Value.GetObjectIds().Select(i => "#" + i.Handle).ToArray();

        /// <summary>How many points the stored geometry's posList holds.</summary>
        static int StoredPoints(FeatureBase f) =>
            Regex.Match(FeatureToStringsSerializer.ToStrings(f).Single(l => l.StartsWith("Geometria:")), "<gml:posList>([^<]*)<")
                .Groups[1].Value.Split(' ').Length / 2;

        [Fact]
        public void ManageNongraphicObjects_adds_edits_and_removes_objects_kept_on_model_space()
        {
            // The callback can fire more than once during the command, so the flag makes the form
            // be driven only on the first call.
            bool done = false;
            HostHelper.Run<ObiektyNiegraficzneManagerForm>("ManageNongraphicObjects\n", form =>
            {
                if (done) return;
                done = true;
                var combo = form.Controls.OfType<ComboBox>().Single();
                // Picks the document type, adds an object, and sets its title through
                // TypeDescriptor on whatever object the property grid is showing.
                combo.SelectedItem = combo.Items.Cast<TypObiektuNiegraficznego>().Single(t => t.Typ == typeof(EGB_Dokument));
                form.Controls.OfType<Button>().Single(b => b.Text == "Dodaj").PerformClick();
                object wrapper = form.Controls.OfType<PropertyGrid>().Single().SelectedObject;
                TypeDescriptor.GetProperties(wrapper)["Tytul"].SetValue(wrapper, "Akt notarialny");
                form.Controls.OfType<Button>().Single(b => b.Text == "Zamknij").PerformClick();
            });
            // Reads the model-space store directly to confirm the object was kept there.
            List<FeatureBase> stored;
            using (Transaction tr = Db.TransactionManager.StartTransaction())
                stored = new Map_DataStoreInModelSpace(tr).GetAllFeatures();
            Assert.Equal("Akt notarialny", Assert.IsType<EGB_Dokument>(Assert.Single(stored)).tytul);

            done = false;
            string listed = null;
            HostHelper.Run<Form>("ManageNongraphicObjects\n", form =>
            {
                // Any visible form other than the manager is treated as the removal question and
                // answered "Yes". This check comes before the flag, so the question is still
                // handled after the first pass has clicked remove.
                Form question = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible && !(o is ObiektyNiegraficzneManagerForm));
                if (question != null) { question.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick(); return; }
                if (done) return;
                done = true;
                var list = form.Controls.OfType<ListView>().Single();
                listed = list.Items[0].Text;
                list.Items[0].Selected = true;
                form.Controls.OfType<Button>().Single(b => b.Text == "Usuń").PerformClick();
                form.Controls.OfType<Button>().Single(b => b.Text == "Zamknij").PerformClick();
            });
            // The list entry's text begins with the stored object's ID.
            Assert.StartsWith(ID_Reader.Get(stored[0]), listed);
            using (Transaction tr = Db.TransactionManager.StartTransaction())
                Assert.Empty(new Map_DataStoreInModelSpace(tr).GetAllFeatures());
            // The removed object must also be gone from the cache listing.
            Assert.DoesNotContain(ID_Reader.Get(stored[0]), Run("Gis_Cache_Info\n"));
        }

        [Fact]
        public void Find_Map_Symbol_selects_the_objects_whose_id_holds_the_text_and_says_when_none_does()
        {
            string building = Draw("OTBU", 0, 10);
            Draw("OTBD", 20, 2);
            // Searches for the second "_"-separated part of the building's ID, which only the
            // building holds.
            Run("Find_Map_Symbol\n" + StoredId(building).Split('_')[1] + "\n");
            Assert.Equal(new[] { building }, Implied());

            // A text that no ID contains gives the not-found message.
            Assert.Contains("Nie znaleziono symboli map", Run("Find_Map_Symbol\nbrak-takiego\n"));
        }

        [Fact]
        public void Find_Map_Symbol_Connected_selects_what_refers_to_the_picked_object_and_rejects_one_with_no_data()
        {
            string building = Draw("OTBU", 0, 10);
            // The first ramp refers to the building's ID, the second ramp refers to nothing, and
            // the plain rectangle has no data at all.
            string ramp = Draw("OTBD", 20, 2, f => ((IReferencable)f).Referenced = ID_Reader.Get(Data(building).Single()));
            Draw("OTBD", 30, 2);
            string plain = Draw(null, 40, 2);

            // The plain rectangle is picked first and rejected with a message, and the building is
            // then accepted as the second pick.
            string output = Run("Find_Map_Symbol_Connected\n" + plain + "\n" + building + "\n");

            Assert.Contains("Wskazany obiekt nie jest budynkiem.", output);
            // Only the ramp that refers to the building is selected; the ramp without a reference
            // and the building itself are left out.
            Assert.Equal(new[] { ramp }, Implied());
        }

        [Fact]
        public void Find_Map_Symbol_Connected_finds_what_refers_to_an_EGiB_building_by_its_ID()
        {
            // The two rectangles overlap, but the match comes from the stored reference to the
            // building's ID.
            string building = Draw("EGBU", 0, 10);
            string block = Draw("EGBN", 0, 5, f => ((IReferencable)f).Referenced = StoredId(building));

            Run("Find_Map_Symbol_Connected\n" + building + "\n");

            Assert.Equal(new[] { block }, Implied());
        }

        [Fact]
        public void Map_RemoveSymbol_erases_the_object_and_its_features_leave_the_cache()
        {
            string building = Draw("OTBU", 0, 10);
            string id = StoredId(building);

            Run("Map_RemoveSymbol\n" + building + "\n");

            Assert.True(Id(building).IsErased);
            string cache = Run("Gis_Cache_Info\n");
            Assert.DoesNotContain(id, cache);
            // The last line of the cache listing is the count, which here is zero.
            Assert.EndsWith("\n0", cache.TrimEnd());
        }

        [Fact]
        public void Map_AddVertex_and_Map_RemoveVertex_change_the_outline_and_its_stored_geometry()
        {
            string ramp = Draw("OTBD", 0, 10);

            // The point 5,-1 lies below the edge between vertex 0 and vertex 1, so it is inserted
            // at index 1. That gives 5 vertices and 6 stored points, counting the closing repeat.
            Run("Map_AddVertex\n" + ramp + "\n5,-1\n");
            Assert.Equal(new Point2d(5, -1), Vertices(Id(ramp))[1]);
            Assert.Equal(5, Vertices(Id(ramp)).Count);
            Assert.Equal(6, StoredPoints(Data(ramp).Single()));

            // Removes the vertex nearest 5,-1, which is the one just added.
            Run("Map_RemoveVertex\n" + ramp + "\n5,-1\n");
            Assert.Equal(4, Vertices(Id(ramp)).Count);
            Assert.Equal(5, StoredPoints(Data(ramp).Single()));

            Run("Map_RemoveVertex\n" + ramp + "\n0,0.2\n");   // on the closing side, nearest the first vertex
            // With (0,0) removed, the remaining vertices keep their order starting from (10,0).
            Assert.Equal(new[] { new Point2d(10, 0), new Point2d(10, 3), new Point2d(0, 3) }, Vertices(Id(ramp)));
        }

        [Fact]
        public void Map_AddVertex_on_a_building_block_rebuilds_its_inner_outline_and_keeps_a_multi_surface()
        {
            // The scripted answers draw a 10 by 10 building, which is the only model-space entity
            // and is a block reference.
            Run("OTBB\nRysuj\n0,0\n10,0\n10,10\n0,10\n\nM\n\n*cancel*\n");
            string building = "#" + Entities().Single().Handle;
            List<ObjectId> outlines;
            // Collects the polylines inside the block definition; the asserts treat the first as
            // the outer outline and the second as the inner one.
            using (Transaction tr = Db.TransactionManager.StartTransaction())
                outlines = ((BlockTableRecord)tr.GetObject(((BlockReference)tr.GetObject(Id(building), OpenMode.ForRead)).BlockTableRecord, OpenMode.ForRead))
                    .Cast<ObjectId>().Where(i => tr.GetObject(i, OpenMode.ForRead) is Polyline).ToList();

            // No handle is typed here: the point 5,0 on the bottom edge does the pick, and 5,-1 is
            // the new vertex.
            Run("Map_AddVertex\n5,0\n5,-1\n");

            Assert.Equal(new Point2d(5, -1), Vertices(outlines[0])[4]);
            Assert.Equal(5, Vertices(outlines[1]).Count);
            Assert.True(Vertices(outlines[1])[4].Y < 1, "the inner outline follows the new vertex");
            var data = Assert.IsType<OT_BudynekNiewykazanyWEGIB>(Data(building).Single());
            Assert.IsType<global::BDOT500.DataModel.Geometry.MultiSurface>(data.geometria);
            Assert.Equal(6, StoredPoints(data));
        }

        [Fact]
        public void Segmentacja_cuts_the_object_in_two_each_with_its_own_data()
        {
            string ramp = Draw("OTBD", 0, 10);
            string id = StoredId(ramp);

            // A vertical line at x=50 never crosses the 0..10 rectangle.
            Run("Segmentacja\n" + ramp + "\n50,-5\n50,10\n");   // a cut that misses leaves it as it was
            Assert.Equal(4, Vertices(Assert.Single(Entities())).Count);

            // The line x=5, from -5 to 10, crosses the rectangle's full height of 0..3.
            Run("Segmentacja\n" + ramp + "\n5,-5\n5,10\n");

            var parts = Entities().Select(i => "#" + i.Handle).ToList();
            Assert.Equal(2, parts.Count);
            var xs = parts.Select(p => Vertices(Id(p))).Select(v => v.Min(q => q.X) + "-" + v.Max(q => q.X));
            // Sorting the strings puts "0-5" before "5-10", whatever order Entities returns them
            // in.
            Assert.Equal(new[] { "0-5", "5-10" }, xs.OrderBy(s => s));
            var ids = parts.Select(p => StoredId(p)).ToList();
            // One part keeps the original ID and the other gets a new one. Each part is a
            // four-corner outline, stored as 5 points.
            Assert.Contains(id, ids);
            Assert.Equal(2, ids.Distinct().Count());
            Assert.All(parts, p => Assert.Equal(5, StoredPoints(Data(p).Single())));
        }

        [Fact]
        public void Maps_control_reports_duplicate_ids_missing_references_and_invalid_attributes()
        {
            string building = Draw("OTBU", 0, 10);
            // The copy is given the building's LocalID to cause a duplicate; the ramp has no
            // reference, and the parcel keeps its generated attributes.
            string copy = Draw("OTBU", 20, 10, f => ((OT_ObiektBDOT500)f).LocalID = ((OT_ObiektBDOT500)Data(building).Single()).LocalID);
            string ramp = Draw("OTBD", 40, 2);
            string parcel = Draw("EGDE", 50, 10);

            string output = Run("Maps_control\n" + building + "\n" + copy + "\n" + ramp + "\n" + parcel + "\n\n");

            // The report ends with one entry per section, and the duplicate is listed once, under
            // the shared ID.
            Assert.EndsWith("Kontrola zakończona.\nPowtórzone identyfikatory:\n- " + StoredId(building)
                + "\nPowiązania do brakujących obiektów:\n- " + StoredId(ramp)
                + "\nObiekty z niepoprawnymi atrybutami:\n- " + StoredId(parcel), output.TrimEnd());

            // With an empty selection, the check still finishes without an error and reports no
            // duplicates.
            string none = Run("Maps_control\n\n");
            Assert.DoesNotContain("*Error*", none);
            Assert.Contains("Nie znaleziono powtórzonych identyfikatorów.", none);
        }

        [Fact]
        public void Maps_control_settings_keyword_opens_the_dialog_whose_choice_the_report_follows()
        {
            string building = Draw("OTBU", 0, 10);
            string copy = Draw("OTBU", 20, 10, f => ((OT_ObiektBDOT500)f).LocalID = ((OT_ObiektBDOT500)Data(building).Single()).LocalID);
            // ControlList.List holds the check settings, reached by reflection. The finally block
            // sets it to null so the unchecked LocalID option does not carry into later tests.
            var controlList = typeof(global::RenneVio.PlugInApplication).Assembly.GetType("RenneVio.Commands.ControlList").GetProperty("List");
            try
            {
                // The "Ustawienia" keyword opens the dialog; the callback clears the LocalID
                // check, saves and closes it, and the two picks follow.
                string output = HostHelper.Run<global::BDOT500.Validation.Control_dlg>("Maps_control\nUstawienia\n" + building + "\n" + copy + "\n\n", dlg =>
                {
                    dlg.Controls.Find("CB_LocalID", true).OfType<CheckBox>().Single().Checked = false;
                    dlg.Controls.Find("Save_button", true).OfType<Button>().Single().PerformClick();
                    dlg.Close();
                });
                Assert.Contains("Kontrola zakończona.", output);
                // With the ID check turned off, no ID section appears in the report.
                Assert.DoesNotContain("identyfikator", output);
                Assert.False(((Dictionary<string, bool>)controlList.GetValue(null))["LocalID"]);
            }
            finally
            {
                controlList.SetValue(null, null);
            }
        }

        [Fact]
        public void Gis_Cache_Info_lists_type_and_id_of_each_cached_feature_then_the_count()
        {
            string building = Draw("OTBU", 0, 10);
            FeatureBase f = Data(building).Single();

            string output = Run("Gis_Cache_Info\n");

            // Each cached feature is listed as its full type name, a space and its ID, and the
            // count follows on the next line.
            Assert.Contains(f.GetType().FullName + " " + ID_Reader.Get(f) + "\n1", output);
        }

        [Fact]
        public void UpdateVersion_stamps_the_picked_objects_data_with_a_new_version()
        {
            // The building is stored with an old version stamp; the plain rectangle has no data,
            // so UpdateVersion has nothing to stamp on it.
            string building = Draw("OTBU", 0, 10, f => ((OT_ObiektBDOT500)f).LocalID.id.wersjaId = new DateTime(2020, 1, 1));
            string plain = Draw(null, 20, 2);

            string output = Run("UpdateVersion\n" + building + "\nUpdateVersion\n" + plain + "\n");

            var data = (OT_ObiektBDOT500)Data(building).Single();
            // The new stamp must be later than the old one the building was drawn with.
            Assert.True(data.LocalID.id.wersjaId > new DateTime(2021, 1, 1));
            Assert.Contains(ID_Reader.Get(data), Run("Gis_Cache_Info\n"));
            Assert.Empty(Data(plain));
            Assert.DoesNotContain("*Error*", output);
        }

        [Fact]
        public void GetEntityTest_reports_each_step_after_the_pick()
        {
            string plain = Draw(null, 0, 2);

            // The three step messages are printed back to back, with no separator between them.
            Assert.Contains("Entity selectedTransaction startedTransaction commited", Run("GetEntityTest\n" + plain + "\n"));
        }

        [Fact]
        public void RunMe_offers_the_codes_whose_description_matches_and_runs_the_chosen_one()
        {
            // Matching codes are offered in brackets, and typing OTBB runs that command.
            string output = Run(":\nbudynek w budowie\nOTBB\n");
            Assert.Contains("[OTBB]", output);
            Assert.Contains("Command: OTBB", output);

            Assert.Contains("Nie znaleziono pasujących obiektów.", Run(":\nbrak-takiego\n"));
        }

        [Fact]
        public void CopyGMLData_copies_the_data_to_the_target_and_updates_its_version_on_yes()
        {
            string building = Draw("OTBU", 0, 10, f => ((OT_ObiektBDOT500)f).LocalID.id.wersjaId = new DateTime(2020, 1, 1));
            string plain = Draw(null, 20, 10);

            // The plain rectangle is picked first as the source and rejected; then the building is
            // the source, the plain rectangle the target, and "Tak" answers the version question.
            string output = Run("CopyGMLData\n" + plain + "\n" + building + "\n" + plain + "\nTak\n");

            Assert.Contains("Obiekt nie ma danych do skopiowania.", output);
            Assert.Contains("Dane zostały skopiowane.", output);
            var source = (OT_ObiektBDOT500)Data(building).Single();
            var copied = (OT_ObiektBDOT500)Data(plain).Single();
            Assert.Equal(source.LocalID.id.lokalnyId, copied.LocalID.id.lokalnyId);
            // Only the copy gets a new version; the source keeps its old stamp.
            Assert.Equal(new DateTime(2020, 1, 1), source.LocalID.id.wersjaId);
            Assert.True(copied.LocalID.id.wersjaId > new DateTime(2021, 1, 1));
        }

        [Fact]
        public void ObiektyGraficzneModelSpaceProvider_reads_drawn_objects_and_saves_a_change_under_handle_and_index()
        {
            string parcel = Draw("EGDE", 0, 10);
            Draw("OTBU", 20, 10);
            // GetAll filters by type, so only the parcel is returned, not the building.
            var provider = ObiektyGraficzneProviderFactory.Current;

            EGB_DzialkaEwidencyjna dzialka = Assert.Single(provider.GetAll<EGB_DzialkaEwidencyjna>());
            dzialka.idDzialki = "146501_1.0001.12/3";

            // The key is the handle without "#", then "_", then the feature's index on the entity.
            // Index 1 does not exist and gives false, while index 0 saves, and Data reads the new
            // value back.
            Assert.False(provider.ZapiszZmienionyFeature(parcel.Substring(1) + "_1", dzialka));
            Assert.True(provider.ZapiszZmienionyFeature(parcel.Substring(1) + "_0", dzialka));
            Assert.Equal("146501_1.0001.12/3", Assert.IsType<EGB_DzialkaEwidencyjna>(Data(parcel).Single()).idDzialki);
        }
    }
}
