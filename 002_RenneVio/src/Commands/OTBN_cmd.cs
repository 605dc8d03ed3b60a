/*
 * Command OTBN records an above-ground storey count for a DeOtbn feature. The constructor fills
 * the contents, levelSelector and _etykieta fields that OTB_Kondygnacja_cmd declares. The label
 * uses a template path chosen by the command name.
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
    class OTBN_cmd : OTB_Kondygnacja_cmd
    {
        private DeOtbn otbn;

        /// <summary>
        /// The level selector is fixed to the above-ground prompt, and its answer goes through
        /// SetLevel into otbn.
        /// </summary>
        protected OTBN_cmd() {
            otbn = new DeOtbn();
            contents = new OTBxMaxLevelAttributeText();
            levelSelector = new LevelSelector( NadPodZiemny.Naziemny,txts );
            levelSelector.LevelSelected += SetLevel;
            _etykieta = new DeOtbn_Etykieta( PlugInApplication.pointsRepo.TemplatePath( cmdname() ), contents );
        }

        [CommandMethod( "OTBN" )]
        public static void OTBN() {
            new OTBN_cmd().Evaluate();
        }

        protected override Decorators.Decorator decorator => otbn;

        protected override DeDataOTBuB otBuBData => otbn.data as DeDataOTBuB;

        /// <summary>
        /// Non-numeric input arrives as level 0, and that value is passed on unchanged.
        /// </summary>
        void SetLevel( object sender, EventArgs e ) {
            var eargs = e as LevelEventArgs;
            otbn.SetAboveGroundLevel( eargs.level );
        }
    }
}
