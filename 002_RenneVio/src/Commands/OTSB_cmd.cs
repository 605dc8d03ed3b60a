/*
 * Registers OTSB, an OTSx_cmd that uses a DeOtsb decorator. It extends the base switches with a
 * description switch that inserts a DeOtsb_Description label on a feature the user selects.
 */
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Geometry;

using BDOT500.Model;

using ZWLibrary;
using RenneVio.Decorators;
using RenneVio.BDOT500;
using RenneVio.services;

namespace RenneVio.Commands
{
    internal class OTSB_cmd : OTSx_cmd
    {
        DeOtsb otsb;
        protected DeEtykieta _etykieta;
               

        [CommandMethod("OTSB")]
        public static void OTSB()
        {
            new OTSB_cmd().Evaluate();
        }

        private OTSB_cmd()
        {          
            otsb = new DeOtsb();
            _etykieta = new DeOtsb_Description();
        }

        override protected Decorator decorator { get { return otsb; } }

        protected override void InitSwitches()
        {
            base.InitSwitches();
            // Added after base.InitSwitches, so the base switches come first in _switches.
            _switches.Add(new Gis_cmd_InsertDescription(_etykieta, txts, new FeatureReferencedSelector(txts.get("IDS_SelectDescribedFeature_Prompt"), txts)));
 
        }

    }
}
