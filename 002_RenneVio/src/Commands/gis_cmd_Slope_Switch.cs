/*
 * A switch for slope features that asks for two polylines, the top edge and then the bottom edge,
 * and draws the slope with the DeSlope decorator. Each pick raises its own event. Only
 * BottomSelected is wired inside the class, to SetEntity, so the bottom polyline becomes the
 * entity that Draw works on. The switch has an empty keyword.
 */
using System;
using RenneVio.BDOT500;
using Library;
using RenneVio.Decorators;
using RenneVio.model;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using Application = ZwSoft.ZwCAD.ApplicationServices.Core.Application;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;

namespace RenneVio.Commands
{
    class Gis_cmd_Slope_Switch: Gis_cmd_Entity_Switch
    {
        protected ITextProvider txts;
        public EventHandler<EventArgs> TopSelected;
        public EventHandler<EventArgs> BottomSelected;

        public Gis_cmd_Slope_Switch(ITextProvider txts, DeSlope slope) : base("", slope) {
            this.txts = txts;
            BottomSelected += SetEntity;
        }

        override public PromptStatus Ask(string promptKWords, string globalKWords)
        {
            // The top edge must be picked first; any non-OK status, including a cancel, is passed
            // on unchanged.
            PromptStatus r = AskForTop();
            if (r != PromptStatus.OK)
                return r;
            // If the bottom prompt is cancelled, its status is returned and Draw does not run.
            r = AskForBottom();
            if (r != PromptStatus.OK)
                return r;
            // A failed draw is reported as Cancel, and success returns None.
            if (Draw() != ErrorStatus.OK)
                return PromptStatus.Cancel;
            return PromptStatus.None;
        }

        private PromptStatus AskForTop()
        {
            PromptEntityResult per =
                Application.DocumentManager.MdiActiveDocument.Editor.GetEntity(TopPromptOptions);
            if (per.Status != PromptStatus.OK)
                return per.Status;
            // The top polyline's id leaves the class only through this event; the class does not
            // store it.
            TopSelected?.Invoke(this, new ObjectIdEventArgs(per.ObjectId));
            return PromptStatus.OK;
        }

        private PromptEntityOptions TopPromptOptions
        {
            get
            {
                // Options are built anew on each access. The reject message is set before the
                // allowed class, which is the order the editor API requires, and exact matching
                // accepts only Polyline itself, not derived types.
                PromptEntityOptions peo =
                    new PromptEntityOptions(txts.get("IDS_SelectTopSlope_Prompt"));
                peo.SetRejectMessage(txts.get("IDS_SelectSlopeRejectMessage"));
                peo.AddAllowedClass(typeof(Polyline), true);
                peo.AppendKeywordsToMessage = true;

                return peo;
            }
        }

        private PromptStatus AskForBottom()
        {
            PromptEntityResult per =
                Application.DocumentManager.MdiActiveDocument.Editor.GetEntity(BottomPromptOptions);
            if (per.Status != PromptStatus.OK)
                return per.Status;
            BottomSelected?.Invoke(this, new ObjectIdEventArgs(per.ObjectId));
            return PromptStatus.OK;
        }

        private PromptEntityOptions BottomPromptOptions
        {
            get
            {
                PromptEntityOptions peo =
                    new PromptEntityOptions(txts.get("IDS_SelectBottomSlope_Prompt"));
                peo.SetRejectMessage(txts.get("IDS_SelectSlopeRejectMessage"));
                peo.AddAllowedClass(typeof(Polyline), true);
                peo.AppendKeywordsToMessage = true;

                return peo;
            }
        }

        void SetEntity(object sender, EventArgs e)
        {
            ObjectIdEventArgs oide = e as ObjectIdEventArgs;
            // Arguments of any other type are ignored, leaving _entity unchanged.
            if (oide == null)
                return;
            this._entity = oide.id;
        }
    }
}
