/*
 * Checks the drawing commands whose names start with OT, each one fed a scripted answer sequence
 * through the Run helper imported from SuCommandsTests. Run returns the objects left in the
 * drawing, with their layer, block name, text, attributes, attached features and the ID a label
 * describes. Id reads a feature's ID so that a label's Describes value can be matched to its
 * feature. Building is a script that draws a building first, and facts needing an existing
 * building prepend it. The last facts cover refusals: a two-point polygon, Esc inside a sketch and
 * a missing licence each leave the drawing empty.
 */
using System.Linq;
using BDOT500.DataModel;
using BDOT500.Services;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using static RenneVio.Tests.RenneVio.SuCommandsTests;

namespace RenneVio.Tests.RenneVio
{
    /// <summary>The 80 OT commands, each group run in the host, then the switch machinery's rules.</summary>
    [Collection("host")]
    public class OtCommandsTests
    {
        /// <summary>
        /// Each \n ends one answer: the command, Rysuj, the corners 0,0 to 0,10, an empty line
        /// closing the outline, three answers to the building's prompts (the last a storey count of
        /// 2), then *cancel* to end the command.
        /// </summary>
        const string Building = "OTBU\nRysuj\n0,0\n10,0\n10,10\n0,10\n\nNadziemny\nM\n2\n*cancel*\n";

        /// <summary>
        /// Labels store this same value in Describes, which is what the facts compare it with.
        /// </summary>
        static string Id(FeatureBase f) => ID_Reader.Get(f);

        [Fact]
        public void OTBD_and_OTBS_are_tied_to_the_building_picked_or_drawn_in()
        {
            // The OTBD outline at x 20..30 lies outside the building at 0..10, so the answer 5,0
            // picks the building; Opis then places a label from 25,0 to 25,2, and 0 ends it.
            var d = Run(Building + "OTBD\nRysuj\n20,0\n30,0\n30,10\n\n5,0\nOpis\n25,0\n25,2\n0\n*cancel*\n" +
                        "OTBS\nRysuj\n2,2\n8,2\n8,8\n2,8\n\n3,5\n7,5\n*cancel*\n");
            // The building is looked up with Single on its layer, so the fact fails if OTBD or
            // OTBS put anything else there.
            string building = Id(d.Single(x => x.Entity.Layer == "RenneVio_OTBU").Features[0]);
            // The Polyline test keeps only the outline among the objects on the OTBD layer.
            var otbd = d.Single(x => x.Entity.Layer == "RenneVio_OTBD" && x.Entity is Polyline).Feature<OT_ObiektTrwaleZwiazanyZBudynkami>();
            Assert.Equal(OT_RodzajObiektuZwiazanegoZBudynkiem.podjazdDlaOsobNiepelnosprawnych, otbd.rodzajObiektu);
            Assert.Equal(building, otbd.budynekZObiektami);
            Assert.Equal(Id(otbd), d.Single(x => x.Text == "n").Describes);
            // The stairs start inside the building, so it is found without asking.
            var stairs = d.Single(x => x.Entity.Layer == "RenneVio_OTBS");
            Assert.StartsWith("OTBS_", stairs.Block);
            var s = stairs.Feature<OT_ObiektTrwaleZwiazanyZBudynkami>();
            Assert.Equal(building, s.budynekZObiektami);
            Assert.NotNull(s.poliliniaKierunkowa);
        }

        [Fact]
        public void OTBA_block_keeps_its_storeys_building_and_label()
        {
            // The answers -1 and 2 become the lowest and highest storey numbers, and the label
            // reads back -1/2.
            var d = Run(Building + "OTBA\nRysuj\n20,0\n30,0\n30,10\n\n5,0\n-1\n2\nOpis\n25,0\n25,2\n0\n*cancel*\n");
            var blok = d.Single(x => x.Entity.Layer == "RenneVio_OTBA" && x.Entity is Polyline).Feature<OT_BlokBudynku>();
            Assert.Equal(-1, blok.numerNajnizszejKondygnacji);
            Assert.Equal(2, blok.numerNajwyzszejKondygnacji);
            Assert.Equal(Id(d.Single(x => x.Entity.Layer == "RenneVio_OTBU").Features[0]), blok.blokZBudynkiem);
            Assert.Equal(Id(blok), d.Single(x => x.Text == "-1/2").Describes);
        }

        [Fact]
        public void buildings_ask_kind_and_storeys_and_keep_the_drawn_outline()
        {
            // H and 3 answer OTBB's prompts and come back as rodzajKST HandlowoUslugowy and
            // liczbaKondygnacjiNadziemnych 3; OTBU gets Podziemny, G and 2.
            var d = Run("OTBB\nRysuj\n0,0\n10,0\n10,10\n0,10\n\nH\n3\n*cancel*\n" +
                        "OTBU\nRysuj\n20,0\n30,0\n30,10\n\nPodziemny\nG\n2\nOpis\n25,0\n25,2\n0\n*cancel*\n");
            var otbb = d.Single(x => x.Block != null && x.Block.StartsWith("OTBB_")).Feature<OT_BudynekNiewykazanyWEGIB>();
            Assert.Equal(RodzajWgKST.HandlowoUslugowy, otbb.rodzajKST);
            Assert.Equal(3, otbb.liczbaKondygnacjiNadziemnych);
            // The drawn outline, not the inner line 1 m inside it, is the building's geometry.
            Assert.Contains(FeatureToStringsSerializer.ToStrings(otbb), l => l.StartsWith("Geometria:") && l.Contains(" 10.00 10.00 "));
            var otbu = d.Single(x => x.Entity.Layer == "RenneVio_OTBU" && x.Entity is Polyline);
            Assert.Equal("OTBU", otbu.Entity.Linetype);
            Assert.Equal(2, otbu.Feature<OT_BudynekNiewykazanyWEGIB>().liczbaKondygnacjiPodziemnych);
            var label = d.Single(x => x.Block == "OTBU_Etykieta");
            // The label reads g-2 for the answers G and 2.
            Assert.Equal("g-2", label.Attributes["OTBU"]);
            Assert.Equal(Id(otbu.Features[0]), label.Describes);
        }

        [Fact]
        public void OTDD_rectangle_circle_symbol_and_OTDN_wall_joined_whole()
        {
            // One OTDD run draws three variants: a rectangle from three points, a circle from two
            // points and a symbol at 60,60; OTDN then draws a three-point line.
            var d = Run("OTDD\nProstokątny\n20,20\n24,20\n20,22\nOkrągły\n40,40\n43,40\nSymbol\n60,60\n*cancel*\n" +
                        "OTDN\nLinia\n0,0\n10,0\n10,10\n\n*cancel*\n");
            var otdd = d.Where(x => x.Entity.Layer == "RenneVio_OTDD").ToList();
            // All three variants land on the OTDD layer whatever their shape, and only the symbol
            // is a block reference named OTDD.
            Assert.Equal(3, otdd.Count);
            Assert.All(otdd, x => Assert.Equal(OT_RodzajBudowli.podpora, x.Feature<OT_Budowle>().rodzajBudowli));
            Assert.Equal("OTDD", otdd.Single(x => x.Entity is BlockReference).Block);
            // The wall's ticks go into its block with the multiline: nothing is left loose.
            var wall = d.Single(x => x.Entity.Layer == "RenneVio_OTDN");
            Assert.Equal(OT_RodzajBudowli.scianaOporowa, wall.Feature<OT_Budowle>().rodzajBudowli);
            // Four objects in all, three from OTDD plus the wall, so any loose tick would raise
            // the count.
            Assert.Equal(4, d.Count);
        }

        [Fact]
        public void OTDS_offers_the_description_its_command_supplies()
        {
            var d = Run("OTDS\nRysuj\n0,0\n10,0\n10,10\n\nOpis\n10,5\n12,5\n0\n*cancel*\n");
            var otds = d.Single(x => x.Entity is Polyline).Feature<OT_Budowle>();
            Assert.Equal(OT_RodzajBudowli.wiezaSzybuKopalnianego, otds.rodzajBudowli);
            // sk is the description text that OTDS supplies for its kind.
            Assert.Equal(Id(otds), d.Single(x => x.Text == "sk").Describes);
        }

        [Fact]
        public void OTKR_double_line_labels_describe_it_and_Esc_returns_to_the_prompt()
        {
            // After *cancel* in the drawing loop, OTKR returns to its prompt, where Opis starts
            // the description switch; OTKM then draws two polygons in one run.
            var d = Run("OTKR\nPrzebieg\n0,20\n30,20\n\n10,21\n0\n*cancel*\nOpis\n20,20.5\n5,25\n0\n*cancel*\n" +
                        "OTKM\nRysuj\n0,0\n10,0\n10,10\n\nRysuj\n50,0\n60,0\n60,10\n\n*cancel*\n");
            // OTKM's objects have no block name, so Single finds the road alone.
            var road = d.Single(x => x.Block != null);
            Assert.StartsWith("OTKR_", road.Block);
            Assert.Equal("RenneVio_OTKR", road.Entity.Layer);
            var f = road.Feature<OT_Komunikacja>();
            Assert.Equal(OT_RodzajKomunikacja.rowPrzydrozny, f.rodzajObiektu);
            // One label from the drawing loop, one from the description switch after Esc.
            Assert.Equal(new[] { Id(f), Id(f) }, d.Where(x => x.Text == "w.").Select(x => x.Describes));
            // Each object drawn in one run of OTKM gets its own data: its own ID and geometry.
            var otkm = d.Where(x => x.Entity.Layer == "RenneVio_OTKM").Select(x => x.Feature<OT_Komunikacja>()).ToList();
            Assert.All(otkm, x => Assert.Equal(OT_RodzajKomunikacja.most, x.rodzajObiektu));
            // Different IDs show that the second polygon did not reuse the first one's feature.
            Assert.NotEqual(Id(otkm[0]), Id(otkm[1]));
            // The x of 60 belongs only to the second polygon, so its geometry is not a copy of the
            // first one at 0..10.
            Assert.Contains(FeatureToStringsSerializer.ToStrings(otkm[1]), l => l.StartsWith("Geometria:") && l.Contains(" 60.00 "));
        }

        [Fact]
        public void OTKC_surface_goes_to_data_and_label_and_OTKG_is_stored_once()
        {
            // The answer BT shows up both as beton in the data and inside the label text ch.bt.
            var d = Run("OTKC\nRysuj\n0,0\n10,0\n10,10\n\nBT\nOpis\n10,5\n12,5\n0\n*cancel*\n" +
                        "OTKG\nRysuj\n20,0\n30,0\n30,10\n\n*cancel*\n");
            var otkc = d.Single(x => x.Entity.Layer == "RenneVio_OTKC" && x.Entity is Polyline).Feature<OT_Komunikacja>();
            Assert.Equal(OT_RodzajNawierzchni.beton, otkc.rodzajNawierzchni);
            Assert.Equal(Id(otkc), d.Single(x => x.Text == "ch.bt.").Describes);
            // Single on the OTKG layer fails if the object is stored more than once.
            Assert.Equal(OT_RodzajKomunikacja.drogaRowerow, d.Single(x => x.Entity.Layer == "RenneVio_OTKG").Feature<OT_Komunikacja>().rodzajObiektu);
        }

        [Fact]
        public void OTKB_barrier_block_and_OTZG_tree_symbol()
        {
            // OTZG takes only an insertion point, 5,5.
            var d = Run("OTKB\nRysuj\n0,0\n10,0\n10,10\n\n*cancel*\nOTZG\n5,5\n*cancel*\n");
            var barrier = d.Single(x => x.Block != null && x.Block.StartsWith("OTKB_"));
            Assert.Equal("RenneVio_OTKB", barrier.Entity.Layer);
            Assert.Equal(OT_RodzajKomunikacja.barieraOchronna, barrier.Feature<OT_Komunikacja>().rodzajObiektu);
            var tree = d.Single(x => x.Block == "OTZG");
            Assert.Equal("RenneVio_OTZG", tree.Entity.Layer);
            // The tree block is inserted at scale 0.5.
            Assert.Equal(0.5, ((BlockReference)tree.Entity).ScaleFactors.X);
            Assert.Equal(OT_RodzajZagospod.drzewoIglaste, tree.Feature<OT_ZagospodarowanieTerenu>().rodzaj);
        }

        [Fact]
        public void OTRK_slope_between_two_picked_lines()
        {
            var d = Run("OTKK\nPolilinia\n0,0\n20,0\n\nPolilinia\n0,5\n20,5\n\n*cancel*\nOTRK\n10,5\n10,0\n*cancel*\n" +
                        "COPYCLIP\n10,5\nPASTECLIP\n0,30\n");
            // The fact relies on the slope coming first and the pasted copy last in the objects
            // Run returns.
            var slope = d.First();
            Assert.StartsWith("OTRK_", slope.Block);
            Assert.Equal("RenneVio_OTRK", slope.Entity.Layer);
            var f = slope.Feature<OT_Skarpa>();
            Assert.Equal(OT_RodzajSkarpy.skarpaNieumocniona, f.rodzajSkarpy);
            Assert.NotNull(f.poczatekGorySkarpy);
            // Lines drawn the same way: the outline walks the top, then the bottom back.
            Assert.True(((global::BDOT500.DataModel.Geometry.Polygon)f.geometria).exterior.IsSimple);
            // A pasted copy stores the outline where it stands (y 30..35), not the source's.
            var copy = ((global::BDOT500.DataModel.Geometry.Polygon)d.Last().Feature<OT_Skarpa>().geometria).exterior.Coordinates;
            // The distinct values 0, 20, 30 and 35 are the line ends at x 0 and 20, and the y
            // values 0 and 5 each moved up by 30.
            Assert.Equal(new[] { 0.0, 20, 30, 35 }, copy.SelectMany(c => new[] { c.X, c.Y }).Distinct().OrderBy(v => v));
        }

        [Fact]
        public void OTRN_elevation_goes_to_data_and_label()
        {
            // 123.45 answers the elevation prompt, and 5,5 is the insertion point.
            var d = Run("OTRN\n123.45\n5,5\n*cancel*\n");
            var point = d.Single(x => x.Block == "OTRN").Feature<OT_Rzedna>();
            Assert.Equal(123.45, point.rzedna);
            Assert.Equal(OT_RodzajRzednej.rzednaNaturalna, point.rodzajRzednej);
            var label = d.Single(x => x.Block == "OTRN_Etykieta");
            // The label repeats the typed value 123.45.
            Assert.Equal("123.45", label.Attributes["OTRN"]);
            Assert.Equal(Id(point), label.Describes);
        }

        [Fact]
        public void OTSB_pool_and_its_label()
        {
            var d = Run("OTSB\nRysuj\n0,0\n10,0\n10,10\n\nOpis\n10,5\n12,5\n0\n*cancel*\n");
            var pool = d.Single(x => x.Entity is Polyline).Feature<OT_SportIRekreacja>();
            Assert.Equal(OT_RodzajObiektuSport.basenOdkryty, pool.RodzajObiektu);
            Assert.Equal(Id(pool), d.Single(x => x.Text == "bas.").Describes);
        }

        [Fact]
        public void OTWP_own_name_goes_to_data_and_label()
        {
            // Wisła answers the name prompt and also becomes the label's text.
            var d = Run("OTWP\nRysuj\n0,0\n10,0\n10,10\n\nWisła\nOpis\n10,5\n12,5\n0\n*cancel*\n");
            var water = d.Single(x => x.Entity is Polyline).Feature<OT_Wody>();
            Assert.Equal(OT_RodzajWody.wodaPlynaca, water.rodzajObiektu);
            Assert.Equal("Wisła", water.nazwaWlasna);
            Assert.Equal(Id(water), d.Single(x => x.Text == "Wisła").Describes);
        }

        [Fact]
        public void OTZC_hatched_cemetery_block()
        {
            // Single requires the command to leave exactly one object, the OTZC_ block.
            var c = Run("OTZC\nRysuj\n0,0\n10,0\n10,10\n\n*cancel*\n").Single();
            Assert.StartsWith("OTZC_", c.Block);
            Assert.Equal("RenneVio_OTZC", c.Entity.Layer);
            Assert.Equal(OT_RodzajZagospod.cmentarz, c.Feature<OT_ZagospodarowanieTerenu>().rodzaj);
        }

        [Fact]
        public void Selecting_an_existing_polyline_restyles_it_and_adds_its_data()
        {
            // OTKT draws a polyline; OTKM then selects it at 5,0 instead of drawing a new one, and
            // an empty line ends the selection.
            var line = Run("OTKT\nPolilinia\n0,0\n10,0\n10,10\n\n*cancel*\nOTKM\n5,0\n\n*cancel*\n").Single();
            Assert.Equal("RenneVio_OTKM", line.Entity.Layer);
            // The features stay in the order they were added: tor from OTKT first, then most from
            // OTKM.
            Assert.Equal(new[] { OT_RodzajKomunikacja.tor, OT_RodzajKomunikacja.most },
                line.Features.Cast<OT_Komunikacja>().Select(f => f.rodzajObiektu).ToArray());
        }

        [Fact]
        public void A_polygon_of_two_points_is_refused_and_Esc_in_a_sketch_leaves_nothing()
        {
            // This overload also returns the command output. OTKM and OTKT each get only two
            // points, the OTDD rectangle is cancelled after two of its three points, and OTZG is
            // cancelled before its point.
            var d = Run("OTKM\nRysuj\n0,0\n10,0\n\nOTKT\nPolilinia\n20,0\n30,0\n\nOTDD\nProstokątny\n50,50\n51,50\n*cancel*\nOTZG\n*cancel*\n", out string output);
            Assert.Contains("Wielokąt musi mieć co najmniej 3 wierzchołki.", output);
            Assert.Empty(d);
        }

        [Fact]
        public void Without_a_licence_a_drawing_command_refuses()
        {
            PlugInStartTests.Load();
            ZwSoft.ZwCAD.Hosting.Host.NewDrawing();
            // No licence is set here, so OTZG opens exactly one window and draws nothing.
            HostHelper.Run("OTZG\n5,5\n*cancel*\n", out int windows);
            Assert.Equal(1, windows);
            // The whole current space is checked rather than a filtered list, so any entity at all
            // fails the fact.
            using (var tr = ZwSoft.ZwCAD.Hosting.Host.ActiveDocument.Database.TransactionManager.StartTransaction())
                Assert.Empty(((BlockTableRecord)tr.GetObject(ZwSoft.ZwCAD.Hosting.Host.ActiveDocument.Database.CurrentSpaceId, OpenMode.ForRead)).Cast<ObjectId>());
        }
    }
}
