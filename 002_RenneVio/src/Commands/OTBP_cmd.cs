/*
 * Command OTBP records a below-ground storey count for a DeOtbp feature. The constructor fills the
 * contents, levelSelector and _etykieta fields that OTB_Kondygnacja_cmd declares, using the
 * minimum-level label text.
 */
using BDOT500.DataModel;
using RenneVio.BDOT500;
using RenneVio.Commands;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;
using System;

namespace RenneVio.Commands
{
    class OTBP_cmd : OTB_Kondygnacja_cmd
    {
        private DeOtbp otbp;

        /// <summary>
        /// The level selector is fixed to the below-ground prompt, and its answer goes through
        /// SetLevel into otbp.
        /// </summary>
        protected OTBP_cmd() {
            otbp = new DeOtbp( PlugInApplication.Appdata.LinetypesPath );
            contents = new OTBxMinLevelAttributeText();
            levelSelector = new LevelSelector( NadPodZiemny.Podziemny,txts );
            levelSelector.LevelSelected += SetLevel;
            _etykieta = new DeOtbp_Etykieta( contents );
        }

        [CommandMethod( "OTBP" )]
        public static void OTBP() {
            new OTBP_cmd().Evaluate();
        }

        protected override Decorators.Decorator decorator => otbp;

        protected override DeDataOTBuB otBuBData => otbp.data as DeDataOTBuB;

        /// <summary>
        /// Non-numeric input arrives as level 0, and that value is passed on unchanged.
        /// </summary>
        void SetLevel( object sender, EventArgs e ) {
            var eargs = e as LevelEventArgs;
            otbp.SetUndergroundLevel( eargs.level );
        }
    }
}
