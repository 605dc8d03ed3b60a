/*
 * Defines the SetActivePojection command, which lets the user pick a coordinate reference system
 * in a dialog and makes it the active one. The command calls Init, which sets an undo mark and
 * asks for the system, then Evaluate, which stores it in ActiveCRS.CRS; Finalize ends the undo
 * mark on both paths.
 */
using DotSpatial.Projections;
using GIS.CRC;
using RenneVio.Projections;
using Library;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Internal;
using ZwSoft.ZwCAD.Runtime;

namespace ProjectionSelector
{
    public class SetActiveSystem_cmd
    {
        [CommandMethod("SetActivePojection")]
        public static void SetActivePojection()
        {
            var cmd = new SetActiveSystem_cmd();

            ErrorStatus es;
            es = cmd.Init();
            // A cancelled dialog gives a non-OK status; Finalize still runs so SetUndoMark(false)
            // pairs with the SetUndoMark(true) from Init.
            if (es != ErrorStatus.OK)
            {
                cmd.Finalize();
                return;
            }

            // The status from Evaluate is not acted on; Finalize runs either way.
            es = cmd.Evaluate();
            cmd.Finalize();
        }

         
        private ProjectionInfo _selectedSystem;

        // parameter constructor is used to set (optional) system programatically
        public SetActiveSystem_cmd(ProjectionInfo sys = null)
        {
            _selectedSystem = sys;
        }

        private ErrorStatus Init()
        {
            Utils.SetUndoMark(true);
            ErrorStatus es = askForParams();
            if (es != ErrorStatus.OK) return es;
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Builds a new dialog selector on each access, rereading the named projections file and
        /// passing the current active system and the localized button label.
        /// </summary>
        private ICRCSelector selector
        {
            get
            {
                ITextProvider texts = new Texts();
                return new CRCSelector_ByDlg(
                    texts,
                    NamedProjections.Read(NamedProjectionsPath),
                    ActiveCRS.CRS,
                    texts.get("IDS_CRC_Select_button"));
            }
        }

        protected ErrorStatus askForParams()
        {
            _selectedSystem = selector.Ask();
            // Null from Ask means no system was chosen, so the command stops before Evaluate.
            if (_selectedSystem == null) return ErrorStatus.DunnoHowToConvert;
            return ErrorStatus.OK;
        }

        public ErrorStatus Evaluate()
        {
            // Guards callers that run Evaluate without a chosen system, leaving ActiveCRS
            // unchanged.
            if (_selectedSystem == null) return ErrorStatus.NoActiveTransactions;
            ActiveCRS.CRS = _selectedSystem;
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Resolves the file beside the plug-in assembly, e.g. an assembly in D:\Tools gives
        /// D:\Tools\Configuration\Projections.cfg.
        /// </summary>
        string NamedProjectionsPath
        {
            get
            {
                string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
                string dname = System.IO.Path.GetDirectoryName(path);
                return dname + @"\Configuration\Projections.cfg";
            }
        }

        void Finalize()
        {
            Utils.SetUndoMark(false);
        }
    }
}
