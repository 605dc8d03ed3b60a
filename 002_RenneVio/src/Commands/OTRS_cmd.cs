/*
 * Registers OTRS, a point command with an elevation typed in by the user that feeds both the point
 * decorator and its label. The label template path is the Path of the OTRS entry in the points
 * repository. Completing the point decoration marks the label, and a missing template is logged.
 */
using ZwSoft.ZwCAD.Runtime;

using BDOT500.Model;

using Library;
using ZWLibrary;

using RenneVio.BDOT500;
using RenneVio.services;
using RenneVio.services.ElevationProvider;

namespace RenneVio.Commands
{
    internal class OTRS_cmd : OT_Rzedna_cmd
    {
        protected DeOtrsPunkt otrs;

        private OTRS_cmd()
        {

            elevation = new UserInputElevation(txts.get("IDS_OTRN_Elevation_prompt"));
            otrs = new DeOtrsPunkt(elevation);
            // The OTRS entry has to be a BDOT_Punkt; otherwise the as cast gives null and reading
            // Path on the next line throws.
            BDOT_Punkt templatseSource = PlugInApplication.pointsRepo.Get("OTRS") as BDOT_Punkt;
            label = new DeOtrsEtykieta(elevation, templatseSource.Path);
            otrs.DecorationComplete += label.Mark;
            ((DeBlockEtykieta)label).TemplateNotFound += RenneVio_cmd.log.TemplateNotFound;

            // Created after otrs is assigned, because decorator returns otrs.
            insert = new Gis_cmd_InsertPoint(decorator, txts);
        }

        [CommandMethod("OTRS")]
        public static void OTRS()
        {
            new OTRS_cmd().Evaluate();
        }
        protected virtual Decorators.Decorator decorator { get { return otrs; } }

    }
}
