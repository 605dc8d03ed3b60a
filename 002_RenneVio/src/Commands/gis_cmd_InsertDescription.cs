/*
 * Places a description label for a feature: the user picks the described object, the decorator
 * draws the label, and the label is then dragged into position and rotation. Ask runs
 * AskForDescribed and then Draw. The label's DecorationComplete event calls ReSetPosition, which
 * runs the jig for MText or block reference labels. If the user abandons the jig, the label is
 * erased and removed from the feature cache, and a UserBreakError is thrown out through the
 * decorator's event.
 */
using System;
using BDOT500.DataModel;
using Library;
using RenneVio.Decorators;
using RenneVio.model;
using RenneVio.services;
using RenneVio.services.Cache;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using Application = ZwSoft.ZwCAD.ApplicationServices.Core.Application;

namespace RenneVio.Commands
{
    class Gis_cmd_InsertDescription : Gis_cmd_Entity_Switch
    {
        private string promptForSelectDescribed;
        private ITextProvider texts;
        public DeEtykieta Etykieta;
        protected ReferencedSelector referenceSelector;
        /// <summary>
        /// The shorter constructors only fill in default keyword and prompt texts, then pass
        /// through the five-argument constructor, which stores the reference selector.
        /// </summary>
        public Gis_cmd_InsertDescription(Decorator decorator, ITextProvider ts) : this(ts.get("IDS_AsDescription_KWORD"), decorator, ts, ts.get("IDS_SelectDescribedFeature_Prompt"), new ReferencedSelector(ts.get("IDS_SelectDescribedFeature_Prompt")))
        {
        }
        public Gis_cmd_InsertDescription(Decorator decorator, ITextProvider ts, ReferencedSelector referenceSelector) : this(ts.get("IDS_AsDescription_KWORD"), decorator, ts, ts.get("IDS_SelectDescribedFeature_Prompt"), referenceSelector)
        {
        }
        public Gis_cmd_InsertDescription(string kword, Decorator decorator, ITextProvider ts, ReferencedSelector referenceSelector) : this(kword, decorator, ts, ts.get("IDS_SelectReferencedBuilding_Prompt"), referenceSelector)
        {
        }
        public Gis_cmd_InsertDescription(Decorator decorator, ITextProvider ts, string promptForSelectDescribed, ReferencedSelector referenceSelector) : this(ts.get("IDS_AsDescription_KWORD"), decorator, ts, promptForSelectDescribed, referenceSelector)
        {
        }

        public Gis_cmd_InsertDescription(string kword, Decorator decorator, ITextProvider ts, string promptForSelectDescribed)
            : base(kword, decorator)
        {
            this.texts = ts;
            this.promptForSelectDescribed = promptForSelectDescribed;
            // The decorator is expected to be a DeEtykieta, because the cast result is used at
            // once to subscribe ReSetPosition.
            this.Etykieta = decorator as DeEtykieta;
            Etykieta.DecorationComplete += ReSetPosition;
        }

        public Gis_cmd_InsertDescription(string kword, Decorator decorator, ITextProvider ts, string promptForSelectDescribed, ReferencedSelector referenceSelector)
            : this(kword, decorator, ts, promptForSelectDescribed)
        {
            this.referenceSelector = referenceSelector;
        }

        private void ReSetPosition(object sender, EventArgs e)
        {
            EntityEventArgs ee = e as EntityEventArgs;
            // A label abandoned in the jig becomes a UserBreakError thrown from inside the
            // decoration event, so it leaves through the code that raised DecorationComplete.
            if (Move(ee.entity, ee.tr) == ErrorStatus.UserError)
            {
                throw new UserBreakError();
            }
        }

        public override PromptStatus Ask(string promptKWords, string globalKWords)
        {
            // Cancel is returned when nothing was selected, and None after a successful draw,
            // which Gis_cmd_Switches.Run answers by reactivating its first switch.
            AskForDescribed();
            if (_entity.IsNull)
                return PromptStatus.Cancel;
            if (Draw() != ErrorStatus.OK)
                return PromptStatus.Cancel;
            return PromptStatus.None;
        }

        virtual protected void AskForDescribed()
        {
            // On UserError _entity keeps its previous value, so the null check in Ask decides what
            // happens next.
            if (referenceSelector.Initialize() == ErrorStatus.UserError)
                return;
            _entity = referenceSelector.Selected;
            ZWPrinter.Print("Gis_cmd_InsertDescription.AskForDescribed selected " + _entity.Handle.ToString());
        }
        virtual protected ErrorStatus Move(Entity description, Transaction tr)
        {
            if (description is MText)
            {
                return Move(description as MText, tr);
            }
            if (description is BlockReference)
            {
                return Move(description as BlockReference, tr);
            }
            // Labels other than MText and block references are left in place and reported as
            // WrongObjectType, which ReSetPosition does not treat as a break.
            return ErrorStatus.WrongObjectType;
        }
        virtual protected ErrorStatus Move(BlockReference description, Transaction tr)
        {
            // The position before the jig is kept so the graphical presentation can move the label
            // from the old point to the new one with the new rotation.
            Point3d initialPosition = description.Position;
            var jig = new PointPositionAndRotationJigSelector(description, "\n" + texts.get("IDS_InsertDescription_Prompt"), "Wybierz kierunek", tr);
            if (!jig.Evaluate())
            {
                FeaturesCacheServices.RemoveByKey(description.Handle.ToString());
                description.Erase();
                return ErrorStatus.UserError;
            }
            ZW_PrezentacjaGraficzna p = new ZW_PrezentacjaGraficzna(description, tr);
            p.PrzesunEtykiete(initialPosition, description.Position, description.Rotation);
            return ErrorStatus.OK;
        }
        virtual protected ErrorStatus Move(MText description, Transaction tr)
        {
            // MText is placed by Location rather than Position; otherwise it is handled the same
            // way as a block reference.
            Point3d initialPosition = description.Location;
            var jig = new PointPositionAndRotationJigSelector(description, "\n" + texts.get("IDS_InsertDescription_Prompt"), "Wybierz kierunek", tr);
            if (!jig.Evaluate())
            {
                FeaturesCacheServices.RemoveByKey(description.Handle.ToString());
                description.Erase();
                return ErrorStatus.UserError;
            }
            ZW_PrezentacjaGraficzna p = new ZW_PrezentacjaGraficzna(description, tr);
            p.PrzesunEtykiete(initialPosition, description.Location, description.Rotation);
            return ErrorStatus.OK;
        }
    }
}
