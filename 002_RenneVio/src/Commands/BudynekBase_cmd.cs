/*
 * Base for polygon commands that prompt through a RodzajSelector and a LevelSelector. The
 * constructor builds both selectors with the shared text provider and hooks level selection to
 * SetLevelToData, which writes the chosen level into budynek.budData. A subclass must therefore
 * set budynek before that event fires. Evaluate runs Initialize, stops on a non-OK status, and
 * otherwise builds the switches and returns what running them yields.
 */
using BDOT500.DataModel;
using Library;
using System;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.Commands
{
    abstract class BudynekBase_cmd : Gis_Poligon_cmd
    {
        protected RodzajSelector rodzajSelector;
        protected LevelSelector levelSelector;

        protected DeBudynek budynek;

        protected BudynekBase_cmd()
        {
            rodzajSelector = new RodzajSelector(txts);
            levelSelector = new LevelSelector(txts);
            levelSelector.LevelSelected += SetLevelToData;
        }

        public override ErrorStatus Evaluate()
        {
            ErrorStatus result;
            result = Initialize();
            if (result != ErrorStatus.OK)
                return result;

            // Switches are built only after Initialize succeeds, so the base setup and the rodzaj
            // prompt always come first.
            initSwitches();
            return _switches.Run();
        }

        protected void SetLevelToData(object sender, EventArgs e)
        {
            // Events that carry any other EventArgs type are ignored.
            LevelEventArgs ev = e as LevelEventArgs;
            if (ev == null)
                return;

            budynek.budData.liczbaKondygnacjiNadziemnych = ev.level;
        }

        protected override Decorator decorator
        {
            get { return budynek; }
        }

        /// <summary>
        /// The kind prompt runs only after the base setup succeeds. A user break maps to UserBreak,
        /// and any other exception is printed and reported as a non-OK status.
        /// </summary>
        protected override ErrorStatus Initialize()
        {
            try
            {
                ErrorStatus result;
                result = base.Initialize();
                if (result != ErrorStatus.OK)
                    return result;

                result = rodzajSelector.Ask();
                if (result != ErrorStatus.OK)
                    return result;
            }
            catch (UserBreakError)
            {
                return ErrorStatus.UserBreak;
            }
            catch (System.Exception e)
            {
                ZWPrinter.Print(e);
                return ErrorStatus.NotApplicable;
            }
            return ErrorStatus.OK;
        }

    }

}
