/*
 * Tests three import commands by writing small WFS XML or point text files to the temp folder,
 * running the command through Import, and reading back model-space blocks with Drawn. Import
 * answers each dialog as it appears: file dialogs get the file, and the TXT dialog gets a
 * separator, a column order, then the file and Import. Printed counts are compared against the
 * plug-in's own text resources so the messages are not hard-coded. One test calls the TXT reader
 * directly for the Z column.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.OG;
using BDOT500.TXT;
using global::RenneVio.services;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Hosting;

namespace RenneVio.Tests.RenneVio
{
    /// <summary>XML_Import, OG_Import and BDOT500_TXT_Import: a file of several records and one bad
    /// one is chosen in the dialogs; the objects are drawn with their data and the printed counts match.</summary>
    [Collection("host")]
    public class ImportsTests
    {
        /// <summary>
        /// The opening collection element with its namespaces; tests append members and close it
        /// themselves.
        /// </summary>
        const string Wfs = "<wfs:FeatureCollection xmlns:wfs='http://www.opengis.net/wfs/2.0' xmlns:gml='http://www.opengis.net/gml/3.2' "
            + "xmlns:egb='ewidencjaGruntowIBudynkow:1.0' xmlns:ms='http://mapserver.gis.umn.edu/mapserver'>";
        /// <summary>
        /// An Osnowa_pozioma member P-1 with numeric X and Y and zone 6, which both XML tests
        /// expect drawn as block OSSP.
        /// </summary>
        const string Pozioma = "<wfs:member><ms:Osnowa_pozioma><ms:NR_PUNKTU>P-1</ms:NR_PUNKTU><ms:X>5320.5</ms:X><ms:Y>6320.5</ms:Y>"
            + "<ms:STREFA2000>6</ms:STREFA2000></ms:Osnowa_pozioma></wfs:member>";
        /// <summary>
        /// Its X is not a number, so this member counts as imported but is not drawn: 4 imported
        /// and 3 drawn in the XML test.
        /// </summary>
        const string Bad = "<wfs:member><ms:Osnowa_pozioma><ms:NR_PUNKTU>P-BAD</ms:NR_PUNKTU><ms:X>x?</ms:X><ms:Y>6330</ms:Y></ms:Osnowa_pozioma></wfs:member>";

        /// <summary>
        /// An EGB_PunktGraniczny member whose gml id, local id and idPunktu come from nr and whose
        /// position is pos.
        /// </summary>
        static string Pg(string nr, string pos) => "<wfs:member><egb:EGB_PunktGraniczny gml:id='pg" + nr + "'><egb:idIIP><egb:EGB_IdentyfikatorIIP>"
            + "<egb:lokalnyId>pg" + nr + "</egb:lokalnyId><egb:przestrzenNazw>PL.PZGiK.0.EGiB</egb:przestrzenNazw></egb:EGB_IdentyfikatorIIP></egb:idIIP>"
            + "<egb:geometria><gml:Point><gml:pos>" + pos + "</gml:pos></gml:Point></egb:geometria><egb:idPunktu>" + nr + "</egb:idPunktu>"
            + "</egb:EGB_PunktGraniczny></wfs:member>";

        /// <summary>
        /// Reads a message by id so assertions follow the plug-in's wording.
        /// </summary>
        static string Text(string id) => new RenneVioTexts().get(id);

        /// <summary>Runs the command on a fresh drawing with a licence, picking <paramref name="file"/> in the file
        /// dialog; the TXT dialog gets ';' and NXYD, the file through its own button, then Import.</summary>
        static string Import(string command, string file)
        {
            PlugInStartTests.Load();
            Host.NewDrawing();
            // Clearing the saved path leaves TB_filepath empty, so the TXT dialog first goes
            // through its choose button.
            TXTImport_Settings.FilePath = null;
            // The licence is set for this run only and cleared in finally.
            global::RenneVio.PlugInApplication.SetLicense(new TestLicense());
            try
            {
                return HostHelper.Run<Form>(command + "\n", _ =>
                {
                    Form f = Application.OpenForms.Cast<Form>().Last(x => x.Visible);
                    var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                    // A file dialog is recognised by its form's private owner field and completed
                    // through its private combo box and open/save handler.
                    if (f.GetType().GetField("owner", flags)?.GetValue(f) is FileDialog dlg)
                    {
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dlg)).Text = file;
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", flags).Invoke(dlg, new object[] { null, EventArgs.Empty });
                    }
                    else if (f is ImportPointsFromTXT_dlg txt)
                    {
                        ((ComboBox)f.Controls.Find("CB_Separator", true)[0]).SelectedValue = ';';
                        ((ComboBox)f.Controls.Find("CB_ColumnOrder", true)[0]).SelectedItem = "NXYD";
                        // On the first appearance the path is empty and the choose button opens
                        // the file dialog answered above; when the dialog shows again with the
                        // path, Import is pressed.
                        string button = f.Controls.Find("TB_filepath", true)[0].Text == "" ? "B_chooseFilepath" : "B_Import";
                        ((Button)f.Controls.Find(button, true)[0]).PerformClick();
                    }
                });
            }
            finally
            {
                global::RenneVio.PlugInApplication.SetLicense(null);
            }
        }

        /// <summary>Each block drawn in model space: its block name and the features stored on it.</summary>
        static List<(string block, List<FeatureBase> data)> Drawn()
        {
            // Every model-space entity is read as a block reference with its block name and the
            // features in its XRecord store.
            var db = Host.ActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var ms = (BlockTableRecord)tr.GetObject(((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForRead);
                return ms.Cast<ObjectId>().Select(id => tr.GetObject(id, OpenMode.ForRead) as BlockReference)
                    .Select(br => (br.Name, new Map_DataStoreByXRecord(br.ObjectId, tr).GetFeaturesPlytko())).ToList();
            }
        }

        /// <summary>
        /// Fixed names in the temp folder, overwritten by each run.
        /// </summary>
        static string Write(string name, string text)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void XML_Import_draws_the_egb_and_control_points_and_keeps_the_unknown_member_in_temp()
        {
            string file = Write("imports_wfs.xml", Wfs + Pg("P.1", "5100.5 6100.5") + Pg("P.2", "5110.5 6110.5") + Pozioma + Bad
                + "<wfs:member><ms:Uzytki><ms:OFU>R</ms:OFU></ms:Uzytki></wfs:member></wfs:FeatureCollection>");
            // The unhandled file is deleted first so only this run's leftovers are read.
            string unhandled = Path.Combine(Path.GetTempPath(), "unhandled_imports_wfs.xml");
            File.Delete(unhandled);

            string output = Import("XML_Import", file);

            // Four counted: two boundary points, P-1 and the bad point; three drawn, the bad one
            // missing.
            Assert.Contains(Text("IDS_XML_ImportedObjects") + " 4", output);
            Assert.Contains(Text("IDS_XML_DrawedObjects") + " 3", output);
            var drawn = Drawn();
            Assert.Equal(new[] { "P.1", "P.2" }, drawn.Select(d => d.data.Single()).OfType<EGB_PunktGraniczny>().Select(p => p.idPunktu));
            var og = (OG_OsnowaPozioma)drawn.Single(d => d.block == "OSSP").data.Single();
            Assert.Equal(("P-1", 6), (og.NumerPunktu, og.Strefa2000));
            // The unknown Uzytki member is written to the unhandled file, and no control point is.
            string rest = File.ReadAllText(unhandled);
            Assert.Contains("Uzytki", rest);
            Assert.DoesNotContain("Osnowa", rest);
        }

        [Fact]
        public void OG_Import_draws_each_control_point_by_its_kind_with_its_number_and_values()
        {
            // Three members: P-1, the bad point and magnetic point M-1, so 3 imported and 2 drawn.
            string file = Write("imports_og.xml", Wfs + Pozioma + Bad
                + "<wfs:member><ms:Bazowa_magnetyczna><ms:NR_PUNKTU>M-1</ms:NR_PUNKTU><ms:KLASA_OSNOWY>Bazowa</ms:KLASA_OSNOWY>"
                + "<ms:X>5310</ms:X><ms:Y>6310</ms:Y><ms:deklinacja>6.5</ms:deklinacja></ms:Bazowa_magnetyczna></wfs:member></wfs:FeatureCollection>");

            string output = Import("OG_Import", file);

            Assert.Contains(Text("IDS_XML_ImportedObjects") + " 3", output);
            Assert.Contains(Text("IDS_XML_DrawedObjects") + " 2", output);
            // Keyed by block name, so each block name must appear once.
            var drawn = Drawn().ToDictionary(d => d.block, d => d.data.Single());
            Assert.Equal(new[] { "OSMB", "OSSP" }, drawn.Keys.OrderBy(k => k));
            Assert.Equal(("M-1", 6.5m), (((OG_OsnowaMagnetyczna)drawn["OSMB"]).NumerPunktu, ((OG_OsnowaMagnetyczna)drawn["OSMB"]).Deklinacja));
            Assert.Equal("P-1", ((OG_OsnowaPozioma)drawn["OSSP"]).NumerPunktu);
        }

        [Fact]
        public void BDOT500_TXT_Import_draws_each_coded_point_and_skips_the_bad_line()
        {
            // Five lines: the text line has no fields and is skipped; with three finished and
            // three blocks drawn, the XXXX line draws nothing either.
            string file = Write("imports_pkt.txt", "1;5000.5;6000.5;SUGU\n2;5010;6010;EGBO\nzla linia\n3;5020;6020;EGPG\n4;5030;6030;XXXX\n");

            string output = Import("BDOT500_TXT_Import", file);

            Assert.Contains(Text("IDS_ImportTXT_ImportFinished") + "3", output);
            var drawn = Drawn();
            // Blocks follow file order; the EGPG point is drawn as block EGPG_A.
            Assert.Equal(new[] { "SUGU", "EGBO", "EGPG_A" }, drawn.Select(d => d.block));
            Assert.Equal(GES_RodzajUrzadzGaz.urzadzenieTechniczne, ((GES_UrzadzeniaSiecGazowa)drawn[0].data.Single()).rodzajUrzadzenia);
            Assert.Equal(EGB_RodzajObiektuZwiazanegoZBudynkiem.podpora, ((EGB_ObiektTrwaleZwiazanyZBudynkiem)drawn[1].data.Single()).rodzaj);
            Assert.IsType<EGB_PunktGraniczny>(drawn[2].data.Single());
        }

        [Fact]
        public void TXT_reader_gives_a_spot_height_the_height_of_its_Z_column()
        {
            string file = Write("imports_rzedne.txt", "1;5000;6000;101.25;OTRN\n2;5010;6010;99.5;OTRS\n");

            // Reads directly with order NXYZD, so the fourth column is the height and the fifth
            // the code.
            var rzedne = new Features_TXT_Reader(file, ';', "NXYZD").Load().Cast<OT_Rzedna>();

            Assert.Equal(new[] { 101.25, 99.5 }, rzedne.Select(r => r.rzedna));
        }
    }
}
