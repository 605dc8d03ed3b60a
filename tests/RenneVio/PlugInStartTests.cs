/*
 * Loads the plug-in assembly into the host and checks how it starts. The checks cover the command
 * table, the application folder data and a stored point entry. It then runs the RenneVio_License
 * command twice: first with no licence set, then with a licence whose IsActive returns true.
 */
using Xunit;
using ZwSoft.ZwCAD.Hosting;

namespace RenneVio.Tests.RenneVio
{
    /// <summary>A licence of the test's own: the product itself never makes or sets one.</summary>
    public class TestLicense : License.ILicense
    {
        public override bool IsActive() => true;
    }

    /// <summary>The plug-in as ZWCAD starts it: Initialize, then its commands behind the licence check.</summary>
    [Collection("host")]
    public class PlugInStartTests
    {
        public static void Load()
        {
            // Host.Load is given the plug-in's own assembly, after which OTBD is expected among
            // Host.Commands; the other host test classes call this before every run.
            Host.Load(typeof(global::RenneVio.PlugInApplication).Assembly);
        }

        [Fact]
        public void Initialize_reads_the_application_folder_and_RenneVio_License_answers_by_the_licence()
        {
            Load();
            Assert.Contains("OTBD", Host.Commands);
            Assert.NotNull(global::RenneVio.PlugInApplication.Appdata);
            Assert.NotNull(global::RenneVio.PlugInApplication.pointsRepo.Get("OTZG"));

            // With no licence set, the command prints the inactive message and, by the returned
            // count, opens exactly one window.
            string output = HostHelper.Run("RenneVio_License\n", out int windows);
            Assert.Contains("RenneVio license is inactive", output);
            Assert.Equal(1, windows);

            global::RenneVio.PlugInApplication.SetLicense(new TestLicense());
            try
            {
                output = HostHelper.Run("RenneVio_License\n", out windows);
                Assert.DoesNotContain("inactive", output);
                Assert.Equal(0, windows);
            }
            finally
            {
                // Resetting to null in finally keeps the test licence from carrying over into
                // other tests of the shared "host" collection, even when an assertion fails.
                global::RenneVio.PlugInApplication.SetLicense(null);
            }
        }
    }
}
