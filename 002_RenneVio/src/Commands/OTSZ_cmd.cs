/*
 * Registers OTSZ, an OTSx_cmd that uses a DeOtsz decorator built from the linetypes path. It adds
 * to the base switches a description switch whose label is a DeOtszEtykieta loaded from the points
 * repository's OTSZ template path.
 */
using ZwSoft.ZwCAD.Runtime;

using BDOT500.Model;
using BDOT500.DataModel;

using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;
using RenneVio.services;

namespace RenneVio.Commands
{
    internal class OTSZ_cmd : OTSx_cmd
    {
        DeOtsz otsz;

        [CommandMethod("OTSZ")]
        public static void OTSZ()
        {
            new OTSZ_cmd().Evaluate();
        }

        private OTSZ_cmd()
        {
            otsz = new DeOtsz(PlugInApplication.Appdata.LinetypesPath);
        }

        override protected Decorator decorator {get { return otsz; }}


        protected override void InitSwitches()
        {
            base.InitSwitches();
            _switches.Add(new Gis_cmd_InsertDescription(createlabel(), txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts)));
        }


        /// <summary>
        /// Builds a new label decorator on each call; PlugInApplication.pointsRepo must be non-null
        /// by the time InitSwitches runs.
        /// </summary>
        private Decorator createlabel()
        {
            return new DeOtszEtykieta(PlugInApplication.pointsRepo.TemplatePath("OTSZ"));
        }

    }
}
