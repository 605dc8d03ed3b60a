/*
 * Drives the EGiB, PRG and control-point commands with typed answers through SuCommandsTests.Run,
 * which returns one record per drawn object, sometimes together with the host output. Each test
 * checks the feature the command attached and the fields set from the answers. Where labels are
 * drawn, it also checks that their Describes value matches the labelled feature's identifier.
 */
using System.Linq;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.OG;
using BDOT500.DataModel.PRG;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.Tests.RenneVio
{
    /// <summary>The EGiB, PRG (GR) and geodetic control (OS) commands, run in the host.</summary>
    [Collection("host")]
    public class EgGrOsCommandsTests
    {
        /// <summary>
        /// Labels record the identifier that ID_Reader gives for their feature, so comparing it
        /// with Describes shows which feature a label belongs to.
        /// </summary>
        static string Id(FeatureBase f) => global::BDOT500.Services.ID_Reader.Get(f);

        [Fact]
        public void a_parcel_and_a_soil_class_label_take_the_typed_text_and_the_class_keyword_must_be_in_the_list()
        {
            // Each outline is closed by an empty line. The points 5,0 and 25,0 lie on the first
            // edge of each outline, which lets the label step pick that object. In the EGKK
            // script, "X" is typed where a class keyword is expected: it is rejected with a
            // message, and the next answer "IIIa" is accepted.
            var d = SuCommandsTests.Run("EGDE\nRysuj\n0,0\n10,0\n10,10\n\nOpis\n5,0\n123/4\n5,5\n0\n*cancel*\n" +
                                        "EGKK\nRysuj\n20,0\n30,0\n30,10\n\nOpis\n25,0\nX\nIIIa\n25,5\n0\n*cancel*\n", out string output);
            var parcel = d.Single(x => x.Features.OfType<EGB_DzialkaEwidencyjna>().Any());
            Assert.Equal(Id(parcel.Features[0]), d.Single(x => x.Text == "123/4").Describes);
            Assert.Contains("Invalid option keyword", output);
            var contour = d.Single(x => x.Features.OfType<EGB_KonturKlasyfikacyjny>().Any());
            Assert.Equal(Id(contour.Features[0]), d.Single(x => x.Text == "IIIa").Describes);
        }

        [Fact]
        public void EGBZ_polygon_is_a_drive_through_block_and_EGJE_outline_has_its_linetype()
        {
            // Records come back in creation order, so d[1] is the EGJE outline drawn second.
            var d = SuCommandsTests.Run("EGBZ\nRysuj\n0,0\n10,0\n10,10\n\n*cancel*\nEGJE\nRysuj\n20,0\n30,0\n30,10\n\n*cancel*\n");
            Assert.Equal(EGB_RodzajBloku.przejazdPrzezBudynek, d[0].Feature<EGB_BlokBudynku>().rodzajBloku);
            Assert.Equal("EGJE", d[1].Entity.Linetype);
            Assert.Equal(LineWeight.LineWeight035, d[1].Entity.LineWeight);
        }

        [Fact]
        public void EGBU_asks_position_kind_and_storeys_and_labels_them()
        {
            // "M" sets the kind to Mieszkalny and "3" the number of storeys above ground. The
            // label text "m3" is built from both.
            var d = SuCommandsTests.Run("EGBU\nRysuj\n20,0\n30,0\n30,10\n20,10\n\nNadziemny\nM\n3\nOpis\n25,0\n25,5\n0\n*cancel*\n");
            var b = d.Single(x => x.Entity is Polyline).Feature<EGB_Budynek>();
            Assert.Equal(RodzajWgKST.Mieszkalny, b.rodzajWgKST);
            Assert.Equal(3, b.liczbaKondygnacjiNadziemnych);
            Assert.Equal(Id(b), d.Single(x => x.Text == "m3").Describes);
        }

        [Fact]
        public void EGPG_stabilised_is_symbol_B_and_EGBW_is_a_veranda()
        {
            // The same command at two points gives one symbol per answer: Stabilizowany maps to
            // block EGPG_B, and Niestabilizowany maps to EGPG_A.
            var d = SuCommandsTests.Run("EGPG\nStabilizowany\n0,0\n*cancel*\nEGPG\nNiestabilizowany\n5,0\n*cancel*\n" +
                                        "EGBW\nRysuj\n30,0\n34,0\n34,2\n\n*cancel*\n");
            Assert.Equal("EGPG_B", d[0].Block);
            Assert.Equal(EGB_KodStabilizacji.znakNaziemnyIPodziemny, d[0].Feature<EGB_PunktGraniczny>().rodzajStabilizacji);
            Assert.Equal("EGPG_A", d[1].Block);
            Assert.Equal(EGB_RodzajObiektuZwiazanegoZBudynkiem.werandaGanek, d[2].Feature<EGB_ObiektTrwaleZwiazanyZBudynkiem>().rodzaj);
        }

        [Fact]
        public void GR_GRGG_boundary_with_the_commune_name_as_bold_label()
        {
            // "Gmina X" is typed after the outline and becomes the MText label. The check uses
            // Contains, which allows extra content around the name.
            var d = SuCommandsTests.Run("GRGG\nPrzebieg\n0,0\n10,0\n10,10\n\nGmina X\n5,1\n0\n*cancel*\n*cancel*\n");
            Assert.Equal(PRG_TypJednostki.Gmina, d.Single(x => x.Entity is Polyline).Feature<PRG_JednostkaAdministracyjna>().typJednostki);
            Assert.Contains("Gmina X", d.Single(x => x.Entity is MText).Text);
        }

        [Fact]
        public void OS_OSPB_symbol_asks_the_number_and_stores_a_horizontal_base_point_where_it_stands()
        {
            // The number typed after the point is stored both as the OSPB attribute and as the
            // feature's NumerPunktu.
            var p = SuCommandsTests.Run("OSPB\n50,60\n12\n*cancel*\n").Single();
            Assert.Equal("12", p.Attributes["OSPB"]);
            var og = p.Feature<OG_OsnowaPozioma>();
            Assert.Equal("12", og.NumerPunktu);
            Assert.Equal(KlasaOsnowy.Bazowa, og.KlasaOsnowy);
            // Stored the way the project keeps Polish coordinates: X northing, Y easting.
            Assert.Equal((60.0, 50.0), (og.Geometry.Geometry.X, og.Geometry.Geometry.Y));
        }
    }
}
