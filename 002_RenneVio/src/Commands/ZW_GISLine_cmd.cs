/*
 * Keyword switches that draw a polyline inside a GIS command. Ask ignores both keyword strings and
 * runs Draw, turning any non-OK result into Cancel and success into None. Draw gets an entity from
 * the drawer and stops on a null id. It lets subclasses reject the result through ValidateDrawed,
 * then hands off to the base Draw.
 */
using RenneVio.Decorators;
using RenneVio.Commands;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;



namespace RenneVio.Commands
{
    partial class Gis_cmd_DrawLine : Gis_cmd_Entity_Switch
    {
        protected Library.ITextProvider texts; 
        /// <summary>
        /// The keyword text comes from the provider, so ts must not be null here.
        /// </summary>
        public Gis_cmd_DrawLine (Decorator decorator, Library.ITextProvider ts) : this(ts.get("IDS_DrawPolyline_KWORD"), decorator, ts) { }

        public Gis_cmd_DrawLine(string kword, Decorator decorator, Library.ITextProvider ts) : base(kword, decorator) {
            texts = ts;
        }

        public override PromptStatus Ask(string promptKWords, string globalKWords)
        {
            if (Draw() != ErrorStatus.OK) { return PromptStatus.Cancel; }
            return PromptStatus.None;
        }

        /// <summary>
        /// A new DrawPolyline with the begin and next-point prompts is built on each read;
        /// subclasses can swap the drawer.
        /// </summary>
        protected virtual EntityProvider drawer
        {
            get { return new DrawPolyline(texts.get("IDS_PickPolylineBegin_Prompt"), texts.get("IDS_PickPolylineNextPoint_Prompt")); }
        }

        /// <summary>
        /// Hook for subclasses; the default accepts every drawing.
        /// </summary>
        protected virtual ErrorStatus ValidateDrawed()
        {
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Draws the polyline, checks it with ValidateDrawed and formats it; a null id means the
        /// user cancelled the drawing, so nothing is formatted.
        /// </summary>
        public override ErrorStatus Draw()
        {
            _entity = drawer.Get();
            if (_entity.IsNull)
                return ErrorStatus.UserBreak;
            ErrorStatus error = ValidateDrawed();
            if (error != ErrorStatus.OK)
                return error;
            return base.Draw();
        }

    }

    /// <summary>
    /// Adds no behaviour; it draws exactly like Gis_cmd_DrawLine.
    /// </summary>
    class Gis_cmd_DrawDoubleLine_cmd : Gis_cmd_DrawLine
    {
        public Gis_cmd_DrawDoubleLine_cmd(Decorator decorator, Library.ITextProvider ts) : base(decorator, ts) { }
        public Gis_cmd_DrawDoubleLine_cmd(string KWord, Decorator decorator, Library.ITextProvider ts) : base(KWord, decorator, ts) { }
    }
}
