/*
 * Tests project settings: the MapsProject dialogs writing Settings.ini and showing it again,
 * project initialization from a folder, and the database finder. Restart resets the static
 * settings to what a fresh process holds, so each reading of Settings.ini can be checked on its
 * own. Tests that change Settings.ini or the statics put them back in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BDOT500.DataModel.Geometry;
using BDOT500.ProjektMapy;
using BDOT500.ProjektMapy.GUI;
using BDOT500.Services;
using BDOT500.Services.DataBaseProfviders;
using BDOT500.Teryt;
using global::RenneVio.services;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Hosting;

namespace RenneVio.Tests.RenneVio
{
    /// <summary>MapsProject: the project dialog, Configuration\Settings.ini, and the settings the
    /// drawing commands read at their start.</summary>
    [Collection("host")]
    public class MapsProjectTests
    {
        /// <summary>
        /// Used with file names appended directly, as in Configs + "TERC.csv".
        /// </summary>
        static string Configs => global::RenneVio.PlugInApplication.Appdata.ConfigsPath;

        /// <summary>
        /// Finds a control by name anywhere on the form; Single throws unless exactly one matches.
        /// </summary>
        static T C<T>(Form f, string name) where T : Control => (T)f.Controls.Find(name, true).Single();

        /// <summary>Runs the input; each time the host is idle the topmost dialog is answered.</summary>
        static string Run(string input, Action<Form> answer) =>
            HostHelper.Run<Form>(input, _ => answer(Application.OpenForms.Cast<Form>().Last(f => f.Visible)));

        /// <summary>The settings as a fresh process holds them before it reads Settings.ini.</summary>
        static void Restart()
        {
            // Scale 1:500, background 1.1, empty registration number, a case-insensitive empty
            // namespace map, CRC EPSG::2178 and no registration number for GML file names.
            RenneVio_project.Settings = new ProjectSettings { Scale = "1:500", MTextBackground = 1.1, Zgloszenie = "",
                Namespaces = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) };
            GeometryProvider.CRC = "urn:ogc:def:crs:EPSG::2178";
            DefaultGMLFileNameProvider.ZgloszeniePrac = null;
        }

        [Fact]
        public void MapsProject_saves_the_choices_shows_them_after_a_restart_and_drawing_uses_the_namespace()
        {
            PlugInStartTests.Load();
            string ini = Path.Combine(Configs, "Settings.ini");
            // The existing file's text, or null if there was none, so finally restores or deletes
            // it.
            string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
            global::RenneVio.PlugInApplication.SetLicense(new TestLicense());
            try
            {
                // Counts main dialog appearances: the first clicks Namespace_btn and leaves step
                // 1, the second makes it 2 and clicks Projection_btn, the third makes it 3, fills
                // the fields and clicks OK.
                int step = 0;
                string output = Run("MapsProject\n", f =>
                {
                    if (f is SelectDataBase_dlg)
                    {
                        // Filters the databases by "krak" and selects every row shown.
                        C<TextBox>(f, "PowiatName_Edit").Text = "krak";
                        C<DataGridView>(f, "BazyDanych_grid").SelectAll();
                        C<Button>(f, "OK").PerformClick();
                    }
                    else if (f is ProjectionSelector_dlg)
                    {
                        C<ComboBox>(f, "Projection_combo").SelectedItem = "PL-1992";
                        C<Button>(f, "OK").PerformClick();
                    }
                    else if (step++ == 0) C<Button>(f, "Namespace_btn").PerformClick();
                    else if (step == 2) C<Button>(f, "Projection_btn").PerformClick();
                    else if (step == 3)
                    {
                        C<TextBox>(f, "NumerZgloszenia_edit").Text = "GK.6640.77.2025";
                        C<ComboBox>(f, "scales_list").SelectedItem = "1:1000";
                        C<NumericUpDown>(f, "wipeoutNumeric").Value = 1.5m;
                        C<Button>(f, "OK").PerformClick();
                    }
                });
                Assert.DoesNotContain("*Error*", output);
                string text = File.ReadAllText(ini);
                // The saved file must hold the namespaces picked, EPSG:2180 for PL-1992, and the
                // number, scale and background typed.
                foreach (string line in new[] { "BDOT500 = PL.PZGiK.1261", "GESUT = PL.PZGiK.11261", "EGIB = PL.PZGiK.21261",
                    "System = EPSG:2180", "Number = GK.6640.77.2025", "Scale = 1:1000", "MTextBackground = " + 1.5 })
                    Assert.Contains(line, text);

                Restart();
                var shown = new List<object>();
                Run("MapsProject\n", f =>
                {
                    // Only the first appearance is recorded; the dialog is then closed.
                    if (shown.Count > 0) return;
                    var grid = C<DataGridView>(f, "Namespaces_grid");
                    shown.AddRange(new[] { grid[1, 0].Value, grid[1, 1].Value, grid[1, 2].Value, C<TextBox>(f, "Projection_edit").Text,
                        C<TextBox>(f, "NumerZgloszenia_edit").Text, C<ComboBox>(f, "scales_list").SelectedItem, C<NumericUpDown>(f, "wipeoutNumeric").Value });
                    f.Close();
                });
                Assert.Equal(new object[] { "PL.PZGiK.1261", "PL.PZGiK.11261", "PL.PZGiK.21261", "PL-1992", "GK.6640.77.2025", "1:1000", 1.5m }, shown);

                // A new process: the plug-in's start reads Settings.ini, so the first symbol has the saved scale.
                Restart();
                // Keeps the FeatureSaved handlers present before Initialize and puts them back
                // after it.
                var cacheHandlers = Map_DataStoreByXRecord.FeatureSaved;
                new global::RenneVio.PlugInApplication().Initialize();
                Map_DataStoreByXRecord.FeatureSaved = cacheHandlers;
                Host.NewDrawing();
                // Places an OTZG symbol at 50,50, then draws an OTKM polyline through four points.
                HostHelper.Run("OTZG\n50,50\n*cancel*\nOTKM\nRysuj\n0,0\n10,0\n10,10\n0,10\n\n*cancel*\n", out _);
                var db = Host.ActiveDocument.Database;
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var ms = (BlockTableRecord)tr.GetObject(((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForRead);
                    var drawn = ms.Cast<ObjectId>().Select(i => (Entity)tr.GetObject(i, OpenMode.ForRead)).ToList();
                    // The only block, the symbol, has scale factor 1.0 after the saved scale
                    // 1:1000 is read.
                    Assert.Equal(1.0, drawn.OfType<BlockReference>().Single().ScaleFactors.X);
                    ObjectId pl = drawn.OfType<Polyline>().Single().ObjectId;
                    // The polyline's feature id begins with the saved BDOT500 namespace.
                    Assert.StartsWith("PL.PZGiK.1261.BDOT500_", ID_Reader.Get(new Map_DataStoreByXRecord(pl, tr).GetFeaturesPlytko().Single()));
                }
                // The CRC follows the saved system, EPSG:2180.
                Assert.Equal("urn:ogc:def:crs:EPSG::2180", GeometryProvider.CRC);
            }
            finally
            {
                global::RenneVio.PlugInApplication.SetLicense(null);
                if (saved == null) File.Delete(ini); else File.WriteAllText(ini, saved);
                Restart();
            }
        }

        [Fact]
        public void Settings_ini_is_made_with_defaults_and_what_is_saved_comes_back_to_every_reader()
        {
            string dir = Path.Combine(Path.GetTempPath(), "maps_" + Path.GetRandomFileName());
            try
            {
                Restart();
                // Initialize resets this to the default 2178 when it creates a new Settings.ini.
                GeometryProvider.CRC = "urn:ogc:def:crs:EPSG::2176";
                RenneVio_project.Initialize(dir);
                var s = RenneVio_project.Settings;
                Assert.Equal(new[] { "BDOT500", "GESUT", "EGIB" }, s.Namespaces.Keys);
                Assert.Equal(("1:500", 1.0, 2178), (s.Scale, s.MTextBackground, s.SelectedProjection.AuthorityCode));
                Assert.Equal("urn:ogc:def:crs:EPSG::2178", GeometryProvider.CRC);

                s.Namespaces["EGIB"] = "PL.PZGiK.2201";
                s.SelectedProjection = DotSpatial.Projections.ProjectionInfo.FromEpsgCode(2177);
                s.Zgloszenie = "R-5";
                s.Scale = "1:1000";
                s.MTextBackground = 1.2;
                // Saves, then resets and initializes from the same folder, so the values can only
                // come back from the file.
                RenneVio_project.SaveSettings();
                Restart();
                RenneVio_project.Initialize(dir);

                s = RenneVio_project.Settings;
                Assert.Equal("PL.PZGiK.2201", s.Namespaces["EGIB"]);
                Assert.Equal(("R-5", "1:1000", 1.2, 2177), (s.Zgloszenie, s.Scale, s.MTextBackground, s.SelectedProjection.AuthorityCode));
                Assert.Equal("urn:ogc:def:crs:EPSG::2177", GeometryProvider.CRC);
                // The default GML name is the registration number followed by "-BDOT500.gml".
                Assert.Equal("R-5-BDOT500.gml", new DefaultGMLFileNameProvider().Name);
            }
            finally
            {
                Directory.Delete(dir, true);
                Restart();
            }
        }

        [Fact]
        public void DBFinder_gives_the_databases_of_every_county_the_name_matches_and_none_for_a_commune()
        {
            PlugInStartTests.Load();
            TERC terc = TerytFactory.LoadData(Configs + "TERC.csv");
            var finder = new DBFinder(terc, Configs + "BazyDanych.csv");

            // "w" matches three counties, each with three databases, listed by county code.
            List<DBDescription> found = finder.ByPowiat("w");
            Assert.Equal(new[] { "0201", "0201", "0201", "1261", "1261", "1261", "1465", "1465", "1465" }, found.Select(d => d.KodPowiatu));
            Assert.Equal(("PL.PZGiK.11261", "GESUT miasto Kraków"), (found[4].NazwaBazy, found[4].OpisBazy));
            Assert.Equal("MAŁOPOLSKIE", terc.Wojewodztwo("12").Nazwa);
            // A commune name matches no county and so yields no databases.
            Assert.Empty(finder.ByPowiat("Śródmieście"));
        }
    }
}
