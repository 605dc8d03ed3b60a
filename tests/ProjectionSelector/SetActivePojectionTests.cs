/*
 * Runs SetActivePojection through the host and answers its dialog from HostHelper's idle handler,
 * then reads the static ActiveCRS. Each run builds on the previous one, so the order of the three
 * runs matters. The xUnit "host" collection keeps these tests from running in parallel with others
 * in that collection.
 */
using System;
using System.Windows.Forms;
using BDOT500.ProjektMapy.GUI;
using DotSpatial.Projections;
using GIS.CRC;
using Xunit;
using ZwSoft.ZwCAD.Hosting;

namespace RenneVio.Tests.ProjectionSelector
{
    /// <summary>SetActivePojection run through the ZWCAD host, with its dialog answered the way a user would.</summary>
    [Collection("host")]
    public class SetActivePojectionTests
    {
        private static string RunCommand(Action<ProjectionSelector_dlg> answer)
        {
            Host.Load(typeof(global::ProjectionSelector.PlugInApplication).Assembly);
            return HostHelper.Run("SetActivePojection\n", answer);
        }

        /// <summary>
        /// Controls are found by their names in the dialog's Controls collection, and the item is
        /// chosen by its displayed text.
        /// </summary>
        private static void Choose(ProjectionSelector_dlg dlg, string name)
        {
            ((ComboBox)dlg.Controls["Projection_combo"]).SelectedItem = name;
            ((Button)dlg.Controls["OK"]).PerformClick();
        }

        [Fact]
        public void The_system_picked_in_the_dialog_becomes_the_active_one_and_closing_it_changes_nothing()
        {
            string output = RunCommand(dlg => Choose(dlg, "PL-1992"));
            Assert.DoesNotContain("*Error*", output);
            Assert.Equal(ProjectionInfo.FromEpsgCode(2180), ActiveCRS.CRS);

            string shown = null;
            // Closing without OK must leave the active system unchanged: the combo opens on the
            // current "PL-1992", and the EPSG code stays 2180.
            RunCommand(dlg => { shown = (string)((ComboBox)dlg.Controls["Projection_combo"]).SelectedItem; dlg.Close(); });
            Assert.Equal("PL-1992", shown);
            Assert.Equal(2180, ActiveCRS.CRS.AuthorityCode);

            RunCommand(dlg => Choose(dlg, "PL-2000 strefa 6"));
            Assert.Equal(2177, ActiveCRS.CRS.AuthorityCode);
        }
    }
}
