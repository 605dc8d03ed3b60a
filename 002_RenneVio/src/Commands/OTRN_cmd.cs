/*
 * Registers OTRN, a point command with an elevation typed in by the user. The same
 * UserInputElevation feeds both the point decorator and its label. When the point decoration
 * completes, the label is marked.
 */
using ZwSoft.ZwCAD.Runtime;

using Library;
using ZWLibrary;

using RenneVio.BDOT500;
using RenneVio.services.ElevationProvider;

namespace RenneVio.Commands
{
    internal class OTRN_cmd : OT_Rzedna_cmd
    {
        protected DeOtrnPunkt otrn;

        private OTRN_cmd()
        {            
            elevation = new UserInputElevation(txts.get("IDS_OTRN_Elevation_prompt"));
            otrn = new DeOtrnPunkt(elevation);
            label = new DeOtrnEtykieta(elevation, PlugInApplication.pointsRepo.TemplatePath("OTRN"));
            otrn.DecorationComplete += label.Mark;

            // Built last, because decorator returns otrn, which has to be assigned first.
            insert = new Gis_cmd_InsertPoint(decorator, txts);
        }

        [CommandMethod("OTRN")]
        public static void OTRN()
        {
            new OTRN_cmd().Evaluate();
        }
        protected virtual Decorators.Decorator decorator { get { return otrn; } }


    }
}
