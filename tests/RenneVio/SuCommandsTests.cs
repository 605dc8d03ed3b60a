/*
 * Runs GESUT drawing commands through the host on a fresh drawing, then checks the resulting model
 * space. The checks cover entity kinds, layers, block names, attribute letters, labels and the GES
 * features stored on each entity. Run is the shared path: it loads the plug-in, opens a new
 * drawing and sets a test licence only for the command run. It then reads model space and wraps
 * each entity in a Drawn with its text, block name, attributes and features. Tests pick entities
 * by type, layer, block or text, and compare each label's target with the feature ID read by Id.
 */
using System.Collections.Generic;
using System.Linq;
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using global::RenneVio.services;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Hosting;

namespace RenneVio.Tests.RenneVio
{
    /// <summary>An entity of the drawing as a user sees it after a command: what it is and the features stored on it.</summary>
    public class Drawn
    {
        public Entity Entity;
        /// <summary>
        /// Text is set only for MText and Block only for block references; both stay null
        /// otherwise, which tests use to pick entities.
        /// </summary>
        public string Block, Text;
        public Dictionary<string, string> Attributes = new Dictionary<string, string>();
        public List<FeatureBase> Features;
        /// <summary>
        /// Single fails unless exactly one stored feature is of type T.
        /// </summary>
        public T Feature<T>() where T : FeatureBase => Features.OfType<T>().Single();
        /// <summary>The ID of the feature a label (PrezentacjaGraficzna) stands for.</summary>
        public string Describes => Feature<PrezentacjaGraficzna>().obiektPrzedstawiany.href;
    }

    /// <summary>The 53 GESUT commands, each group run in the host.</summary>
    [Collection("host")]
    public class SuCommandsTests
    {
        /// <summary>Runs the input on a new drawing with a test licence; returns model space and the output.</summary>
        internal static List<Drawn> Run(string input, out string output)
        {
            PlugInStartTests.Load();
            Host.NewDrawing();
            // The licence is set after the new drawing and cleared in finally, so a failing
            // command still leaves the shared host without one.
            global::RenneVio.PlugInApplication.SetLicense(new TestLicense());
            try { output = HostHelper.Run(input, out _); }
            finally { global::RenneVio.PlugInApplication.SetLicense(null); }
            var db = Host.ActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var ms = (BlockTableRecord)tr.GetObject(((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForRead);
                // Entities come back in append order, which the tests that index d[0], d[1] or
                // Last rely on.
                return ms.Cast<ObjectId>().Select(id =>
                {
                    var e = (Entity)tr.GetObject(id, OpenMode.ForRead);
                    var d = new Drawn { Entity = e, Text = (e as MText)?.Contents, Block = (e as BlockReference)?.Name, Features = new Map_DataStoreByXRecord(id, tr).GetFeaturesPlytko() };
                    if (e is BlockReference br)
                        foreach (ObjectId a in br.AttributeCollection) { var ar = (AttributeReference)tr.GetObject(a, OpenMode.ForRead); d.Attributes[ar.Tag] = ar.TextString; }
                    return d;
                }).ToList();
            }
        }

        internal static List<Drawn> Run(string input) => Run(input, out _);

        static string Id(FeatureBase f) => global::BDOT500.Services.ID_Reader.Get(f);

        [Fact]
        public void the_diameter_comes_first_and_decides_single_or_double_line_and_label()
        {
            // SUCP gets the diameter 0 first and is asked again before taking 5, while SUKP takes
            // 80, so the diameter prompt appears three times. The *cancel* lines end each command.
            var d = Run("SUCP\n0\n5\nPrzewód\n0,0\n10,0\n\n5,1\n0\n*cancel*\n*cancel*\n" +
                        "SUKP\n80\nks\nPrzewód\n0,10\n10,10\n\n*cancel*\n*cancel*\n", out string output);
            // Splitting on the prompt yields one more piece than there are prompts, hence the
            // minus one.
            Assert.Equal(3, output.Split(new[] { "Podaj średnicę przewodu w cm:" }, System.StringSplitOptions.None).Length - 1);
            var pipe = d.Single(x => x.Entity is Polyline && x.Entity.Layer == "RenneVio_SUCP");
            Assert.Equal(5, (int)pipe.Feature<GES_PrzewodCieplowniczy>().srednica);
            // The label carries the 5 entered above, and its presentation feature points to the
            // pipe's ID.
            var label = d.Single(x => x.Text == "cn5");
            Assert.Equal(Id(pipe.Features[0]), label.Describes);
            // 80 cm at 1:500 is wider than 1.5 mm on the map: a double line, joined into a block.
            var sewer = d.Single(x => x.Entity.Layer == "RenneVio_SUKP");
            Assert.StartsWith("SUKP_", sewer.Block);
            Assert.Equal(80, (int)sewer.Feature<GES_PrzewodKanalizacyjny>().srednica);
            // The drawn axis goes hidden into the block, nothing is left beside it, and it is the stored
            // geometry: it ends at (10,10), where the side lines end 0.8 off it.
            Assert.Equal(3, d.Count);
            Assert.Contains(global::BDOT500.Services.FeatureToStringsSerializer.ToStrings(sewer.Features[0]), l => l.StartsWith("Geometria:") && l.Contains(" 10.00 10.00<"));
        }

        [Fact]
        public void SUCU_point_symbol_with_its_letter_and_heating_device_data()
        {
            // The point command leaves only the symbol, so Single picks it.
            var p = Run("SUCU\nPunkt\n5,5\n*cancel*\n").Single();
            Assert.Equal("SUCU", p.Block);
            Assert.Equal("c", p.Attributes["SUCU"]);
            Assert.Equal(GES_RodzajUrzadzCiepl.urzadzenieTechniczne, p.Feature<GES_UrzadzeniaSiecCieplownicza>().rodzajUrzadzenia);
        }

        [Fact]
        public void SUEA_rectangle_and_its_description()
        {
            // Three points make the closed rectangle; the Opis answers then place the label T,
            // whose presentation feature must point to the device.
            var d = Run("SUEA\nRysuj\n0,0\n3,0\n3,3\nOpis\n1,0\n1,1\n0\n*cancel*\n");
            var device = d.Single(x => x.Entity is Polyline);
            Assert.True(((Polyline)device.Entity).Closed);
            Assert.Equal(GES_RodzajUrzadzElektr.turbinaWiatrowa, device.Feature<GES_UrzadzeniaSiecElektroenergetyczna>().rodzajUrzadzenia);
            Assert.Equal(Id(device.Features[0]), d.Single(x => x.Text == "T").Describes);
        }

        [Fact]
        public void the_lamp_count_must_be_positive_and_more_lamps_make_a_sketch()
        {
            // SUEM's count prompt gets 0 and asks again, then 3 makes a block sketch; SUEO takes 1
            // and inserts a plain SUEO block. That gives three prompts in all.
            var d = Run("SUEM\n0\n3\n20,20\n25,25\n*cancel*\nSUEO\n1\n0,0\n*cancel*\n", out string output);
            Assert.Equal(3, output.Split(new[] { "Podaj liczbę opraw oświetleniowych:" }, System.StringSplitOptions.None).Length - 1);
            var sketch = d.Single(x => x.Entity.Layer == "RenneVio_SUEM");
            Assert.StartsWith("SUEM_", sketch.Block);
            Assert.Equal(GES_RodzajUrzadzElektr.masztOswietleniowy, sketch.Feature<GES_UrzadzeniaSiecElektroenergetyczna>().rodzajUrzadzenia);
            Assert.Equal("SUEO", d.Single(x => x.Entity.Layer == "RenneVio_SUEO").Block);
        }

        [Fact]
        public void SUEP_voltage_keyword_gives_the_symbol_line_and_its_label_describes_it()
        {
            var d = Run("SUEP\nŚrednie\nRysuj\n0,0\n30,0\n\n5,1\n0\n*cancel*\n*cancel*\n");
            // Only the symbol line is a block reference, so a non-null Block picks it out from its
            // eND label.
            var line = d.Single(x => x.Block != null);
            Assert.Equal(GES_TypSUEP.sredniegoNapiecia, line.Feature<GES_PrzewodElektroenergetyczny>().typPrzewodu.Value);
            Assert.Equal(Id(line.Features[0]), d.Single(x => x.Text == "eND").Describes);
        }

        [Fact]
        public void SUTP_overhead_line_takes_the_SUTP_linetype()
        {
            var d = Run("SUTP\nNapowietrzny\nRysuj\n0,0\n10,0\n\n*cancel*\n*cancel*\n");
            var line = d.Single(x => x.Entity is Polyline);
            // The Napowietrzny keyword is what sets the SUTP linetype on the drawn polyline.
            Assert.Equal("SUTP", line.Entity.Linetype);
            Assert.IsType<GES_PrzewodTelekomunikacyjny>(line.Features.Single());
        }

        [Fact]
        public void SUGS_rotated_symbol_keeps_its_letter_and_data()
        {
            var p = Run("SUGS\nPunkt\n5,5\n90\n*cancel*\n").Single();
            // The 90 entered as degrees is stored as PI/2 radians and compared to 6 decimal
            // places.
            Assert.Equal(System.Math.PI / 2, ((BlockReference)p.Entity).Rotation, 6);
            Assert.Equal("g", p.Attributes["SUGS"]);
            Assert.Equal(GES_RodzajUrzadzGaz.szafaGazowaKontener, p.Feature<GES_UrzadzeniaSiecGazowa>().rodzajUrzadzenia);
        }

        [Fact]
        public void SUKS_manhole_circle_is_at_least_1_in_radius()
        {
            // The picked radius of 0.5 is raised to 1, so vertices 0 and 1 of the polyline circle
            // are a diameter, 2, apart.
            var c = Run("SUKS\nRysuj\n40,40\n40.5,40\n*cancel*\n").Single();
            var pl = (Polyline)c.Entity;
            Assert.Equal(2.0, pl.GetPoint3dAt(0).DistanceTo(pl.GetPoint3dAt(1)), 6);
            Assert.Equal(GES_RodzajUrzadzKanal.studniaKanalizacyjna, c.Feature<GES_UrzadzeniaSiecKanalizacyjna>().rodzajUrzadzenia);
        }

        [Fact]
        public void SUKL_two_points_become_a_symbol_line_block_with_data()
        {
            // Two points give a single block reference named SUKL_ with its data; no loose line
            // stays beside it.
            var b = Run("SUKL\nRysuj\n0,0\n10,0\n*cancel*\n").Single();
            Assert.StartsWith("SUKL_", b.Block);
            Assert.Equal(GES_RodzajUrzadzKanal.odwodnienieLiniowe, b.Feature<GES_UrzadzeniaSiecKanalizacyjna>().rodzajUrzadzenia);
        }

        [Fact]
        public void SUNU_polygon_and_description()
        {
            // The empty line ends the polygon after three points; Opis then places the label x.
            var d = Run("SUNU\nWielokąt\n20,0\n25,0\n25,5\n\nOpis\n22,0\n22,2\n0\n*cancel*\n");
            var device = d.Single(x => x.Entity is Polyline);
            Assert.IsType<GES_UrzadzenieNiezidentyfikowane>(device.Features.Single());
            Assert.Equal(Id(device.Features[0]), d.Single(x => x.Text == "x").Describes);
        }

        [Fact]
        public void SUPW_three_shapes_of_manhole_symbols()
        {
            var d = Run("SUPW\nOkrągły\n0,0\nKwadratowy\n5,0\nProstokątny\n10,0\n*cancel*\n");
            // Block names follow the keyword order, one insert per keyword: o, k and p.
            Assert.Equal(new[] { "SUPW_o", "SUPW_k", "SUPW_p" }, d.Select(x => x.Block));
            Assert.Equal(new[] { GES_KsztaltUrzadz.okragly, GES_KsztaltUrzadz.kwadratowy, GES_KsztaltUrzadz.prostokatny },
                d.Select(x => x.Feature<GES_InneUrzadzeniaTowarzyszace>().ksztaltUrzadzenia.Value).ToArray());
        }

        [Fact]
        public void SUTS_rotated_symbol_and_rectangle()
        {
            // d[0] is the rotated symbol and d[1] the rectangle; both must carry the same device
            // kind.
            var d = Run("SUTS\nPunkt\n5,5\n0\nRysuj\n10,0\n12,0\n12,1\n*cancel*\n");
            Assert.Equal("t", d[0].Attributes["SUTS"]);
            Assert.True(((Polyline)d[1].Entity).Closed);
            Assert.All(d, x => Assert.Equal(GES_RodzajUrzadzTelekom.szafaTelekomunikacyjnaKontener, x.Feature<GES_UrzadzeniaSiecTelekomunikacyjna>().rodzajUrzadzenia));
        }

        [Fact]
        public void SUWD_is_the_street_well_and_SUWR_gets_its_H_label()
        {
            // Entities in order: the SUWD well, the SUWR polygon, its H label, then the SUWHD well
            // last.
            var d = Run("SUWD\n5,5\n*cancel*\nSUWR\nWielokąt\n30,0\n35,0\n35,5\n\nOpis\n32,0\n32,2\n0\n*cancel*\nSUWHD\n50,5\n*cancel*\n");
            Assert.Equal(GES_RodzajUrzadzWod.zdrojUliczny, d[0].Feature<GES_UrzadzeniaSiecWodociagowa>().rodzajUrzadzenia);
            Assert.Equal(GES_RodzajUrzadzWod.hydrofonia, d[1].Feature<GES_UrzadzeniaSiecWodociagowa>().rodzajUrzadzenia);
            Assert.Equal(Id(d[1].Features[0]), d.Single(x => x.Text == "H").Describes);
            // SUWHD, registered apart from SUWD, inserts the same street well.
            Assert.Equal(GES_RodzajUrzadzWod.zdrojUliczny, d.Last().Feature<GES_UrzadzeniaSiecWodociagowa>().rodzajUrzadzenia);
            Assert.Equal("SUWD", d.Last().Block);
        }
    }
}
