/*
 * Builds and shows the map project dialog. It feeds the dialog the TERC and database CSV lists,
 * the named projections read from ProjectionsPath, the current default projection, and two fixed
 * scale choices.
 */
using DotSpatial.Projections;
using RenneVio.Projections;
using System.Collections.Generic;
using System.Windows.Forms;
using Library;
using ZwSoft.ZwCAD.Runtime;
using BDOT500.DataModel.Geometry;
using BDOT500.ProjektMapy;
using BDOT500.ProjektMapy.GUI;

namespace RenneVio.Commands
{
    /// <summary>
    /// Shows the map project configuration dialog. The selected projection, job registration and
    /// scale are handed to RenneVio_project through events.
    /// </summary>
    public class MapsProject_cmd : RenneVio_cmd
    {
        private const string _cmd = "MapsProject";

        [CommandMethod(_cmd)]
        public static void MapsProject()
        {
            var command = new MapsProject_cmd();
            if (command.Initialize() != ErrorStatus.OK)
                return;
            command.Evaluate();
            command.Finalize();
        }

        public override string cmdname()
        {
            return _cmd;
        }

        public override ErrorStatus Evaluate()
        {
            var txts = new services.RenneVioTexts();

            // ConfigsPath is joined by plain string concatenation, so it must already end with a
            // directory separator for both files to resolve inside it.
            string configPath = PlugInApplication.Appdata.ConfigsPath + "TERC.csv";
            string bazyPath = PlugInApplication.Appdata.ConfigsPath + "BazyDanych.csv";
            var csProvider = NamedProjections.Read(PlugInApplication.Appdata.ProjectionsPath);
            var csDefault = GeometryProvider.Projection;

            var scales = new List<string> { "1:500", "1:1000" };
            MapProjectConfiguration_dlg dlg = new MapProjectConfiguration_dlg(configPath, bazyPath, csProvider, scales, txts, csDefault);
            // The dialog starts from the job registration value currently held by
            // DefaultGMLFileNameProvider.
            dlg.ZgloszenieRobot = DefaultGMLFileNameProvider.ZgloszeniePrac;
            dlg.StartPosition = FormStartPosition.CenterParent;

            // The handlers are static members of RenneVio_project, so the user's choices go to
            // shared project state rather than to this command.
            dlg.ProjectionSelected += RenneVio_project.onProjectionSelected;
            dlg.ZgloszenieNamed += RenneVio_project.onZgloszenieNamed;
            dlg.ScaleSelected += RenneVio_project.onScaleSelected;

            // The dialog result is not inspected, and the command returns OK whether the user
            // accepts or cancels.
            dlg.ShowDialog();

            return ErrorStatus.OK;
        }
    }
}
