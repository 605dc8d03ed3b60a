/*
 * Drives the plug-in's in-drawing test commands through the host and checks their printed report.
 * Each fact goes through Run, which loads the plug-in, opens a new drawing, submits one command
 * and asserts a result line for each named case plus the suite's totals line. ModelSpace then
 * reads back what the cases left in the drawing, inside a transaction the fact opens. The TestMaps
 * fact runs its suite twice, first without a licence and then with one, and resets the licence in
 * a finally block so it does not outlive the fact.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Hosting;

namespace RenneVio.Tests.RenneVio
{
    /// <summary>The in-drawing suites: btt, gtest and TestMaps run their cases in the host on ZWTests,
    /// each case printed with OK or FAILED and the reason, the suite's totals last.</summary>
    [Collection("host")]
    public class InDrawingSuitesTests
    {
        /// <summary>Runs the command on a new drawing; returns the output, asserting a result line for each case.</summary>
        static string Run(string command, string suite, int count, params string[] cases)
        {
            // Each call opens a new drawing, so anything ModelSpace reads afterwards comes from
            // this run only.
            PlugInStartTests.Load();
            Host.NewDrawing();
            // The trailing newline submits the command; the discarded out value is the window
            // count that the unlicensed OTZG test compares with 1.
            string output = HostHelper.Run(command + "\n", out _);
            Assert.DoesNotContain("*Error*", output);
            // Case names go into the pattern unescaped, so they must hold no regex metacharacters;
            // Multiline lets ^ and $ match at each output line, and a FAILED line must carry a
            // reason after the word.
            foreach (string c in cases) Assert.Matches(new Regex("^" + c + ": (OK|FAILED .+)$", RegexOptions.Multiline), output);
            // The count is the suite's total, for example 11 for btt; the passed and failed
            // figures need only be numbers, so facts assert exact totals themselves where they
            // matter.
            Assert.Matches(new Regex("^" + suite + ": " + count + " tests, \\d+ passed, \\d+ failed$", RegexOptions.Multiline), output);
            return output;
        }

        static List<Entity> ModelSpace(Transaction tr)
        {
            var db = Host.ActiveDocument.Database;
            // The block table and model space are opened for read only, so the caller's
            // transaction needs no commit.
            var ms = (BlockTableRecord)tr.GetObject(((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForRead);
            // The list is filled while the caller's transaction is open, and its entities should
            // only be used inside that transaction.
            return ms.Cast<ObjectId>().Select(id => (Entity)tr.GetObject(id, OpenMode.ForRead)).ToList();
        }

        [Fact]
        public void Btt_runs_the_cases_of_RenneVio_tests_a_drawing_case_draws_and_a_failed_case_leaves_nothing()
        {
            // Eleven case names match the count of 11, so together with the totals line no case
            // can be missing or extra.
            string output = Run("btt", "BDOT_Tests", 11, "t_480_OTZZ_HatchBase", "t_egje", "t_export_Adres", "t_export_GES_Rzedna_PG",
                "t_export_OTRN_PG", "t_otww", "t_Segmentacja", "t_supp", "t_suwu_punkt", "t_UnifiedCoordinates", "t_ZW_Feature_Update_Zrodlo");
            Assert.Contains("\nt_Segmentacja: FAILED Exception: UnknownHandle", output);   // no entity 25A in a new drawing
            Assert.Contains("\nt_suwu_punkt: OK", output);
            Assert.Contains("\nt_UnifiedCoordinates: OK", output);
            // The T_GES totals line appears in btt output alongside the BDOT_Tests totals.
            Assert.Contains("\nT_GES: 1 tests, 0 passed, 1 failed", output);                // a suite among the types runs its own
            using (Transaction tr = Host.ActiveDocument.Database.TransactionManager.StartTransaction())
            {
                var entities = ModelSpace(tr);
                // Single fails if the suwu case inserted the SUWU block zero times or more than
                // once.
                var suwu = entities.OfType<BlockReference>().Single(b => b.Name == "SUWU");
                var tag = suwu.AttributeCollection.Cast<ObjectId>().Select(a => (AttributeReference)tr.GetObject(a, OpenMode.ForRead)).Single(a => a.Tag == "SUWU");
                Assert.Equal("w", tag.TextString);
                // t_egje failed in Evaluate: its rectangle, in the transaction it left open, is dropped
                Assert.DoesNotContain(entities.OfType<Polyline>(), p => p.Closed);
            }
        }

        [Fact]
        public void Gtest_runs_T_GES_and_reports_the_missing_sample_file()
        {
            // The single case fails on the missing sample file, and the pattern accepts any
            // exception type whose name ends in NotFoundException.
            string output = Run("gtest", "T_GES", 1, "t_export_Adres");
            Assert.Matches("\nt_export_Adres: FAILED \\w+NotFoundException: .*EGB_Adres.gml", output);
            Assert.Contains("\nT_GES: 1 tests, 0 passed, 1 failed", output);
        }

        [Fact]
        public void TestMaps_runs_the_deploy_cases_and_inserts_the_OTRN_symbol_once_licensed()
        {
            string[] cases = { "t_getPoint", "t_hasPointsTemplates", "t_InsertSymbol", "t_IsInstaled", "t_IsLicensed" };
            string output = Run("TestMaps", "Deploy_Tests", 5, cases);   // no licence: the refusal's message box is closed
            Assert.Contains("\nt_InsertSymbol: FAILED Exception: Assertion failed: status NotLicensed", output);
            Assert.Contains("\nDeploy_Tests: 5 tests, 4 passed, 1 failed", output);

            // The licence is set only around the second run.
            global::RenneVio.PlugInApplication.SetLicense(new TestLicense());
            try { output = Run("TestMaps", "Deploy_Tests", 5, cases); }
            finally { global::RenneVio.PlugInApplication.SetLicense(null); }
            Assert.Contains("\nDeploy_Tests: 5 tests, 5 passed, 0 failed", output);
            // The second Run opened a new drawing, so model space holds only what the licensed run
            // inserted: one reference, the OTRN symbol at 100,50.
            using (Transaction tr = Host.ActiveDocument.Database.TransactionManager.StartTransaction())
            {
                var otrn = ModelSpace(tr).OfType<BlockReference>().Single();
                Assert.Equal("OTRN", otrn.Name);
                Assert.Equal(new Point3d(100, 50, 0), otrn.Position);
            }
        }
    }
}
