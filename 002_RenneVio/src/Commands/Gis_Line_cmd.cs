/*
 * Runs a line-drawing command whose symbol depends on a diameter the user enters. Evaluate first
 * prompts for a positive integer and stores ten times that value in DiameterInMM. It then raises
 * DiameterSelected, builds the switches and hands over to the base Evaluate. The order matters,
 * because the switches read the diameter when they are built. Subclasses supply the description
 * decorator, the single-line format and the double-line format. IsSingleLine picks between the two
 * formats from the scaled diameter.
 */
namespace RenneVio.Commands
{
    using System;
    using Library;
    using RenneVio.Decorators;
    using RenneVio.services;
    using ZwSoft.ZwCAD.EditorInput;
    using ZwSoft.ZwCAD.Runtime;
    using zwadd = ZwSoft.ZwCAD.ApplicationServices;

    internal abstract class Gis_Line_cmd : Gis_Obiect_cmd
    {
        /// <summary>
        /// Receives DiameterInCM; InitSwitches calls it twice, once for the drawing switch and once
        /// for the axis-description switch.
        /// </summary>
        protected abstract RenneVio.services.DeLineDescription newDescription(int d);

        protected abstract RenneVio.Decorators.Decorator lineFormat { get; }

        protected abstract RenneVio.Decorators.Decorator doublelineFormat(double scaledDiameter);

        /// <summary>
        /// Raised with the integer as typed, not the ×10 value. Handlers can use it to update
        /// objects built before the prompt.
        /// </summary>
        public EventHandler<double> DiameterSelected;


        private ReferencedSelector describedProvider;

        private double Scale;

        /// <summary>
        /// Zero until AskForDiameter succeeds. After that it is always a multiple of 10, so
        /// DiameterInCM gives back the typed value exactly.
        /// </summary>
        internal double DiameterInMM;

        public Gis_Line_cmd(double scale, ITextProvider ts)
        {
            Scale = scale;
            this.txts = ts;
        }

        public override ErrorStatus Evaluate()
        {
            // A cancelled prompt returns before any switch is built, so nothing reads an unset
            // DiameterInMM.
            ErrorStatus errorStatus = this.AskForDiameter();
            if (errorStatus != ErrorStatus.OK)
            {
                return errorStatus;
            }
            this.InitSwitches();
            errorStatus = base.Evaluate();
            if (errorStatus != ErrorStatus.OK)
            {
                return errorStatus;
            }
            return ErrorStatus.OK;
        }

        private ErrorStatus AskForDiameter()
        {
            PromptIntegerResult integer = zwadd.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetInteger(this.AskForDiameterOptions);
            if (integer.Status != PromptStatus.OK)
            {
                return ErrorStatus.DiagnosticChecksFailure;
            }
            // Typing 15 gives DiameterInMM = 150 and DiameterInCM = 15.
            DiameterInMM = integer.Value * 10;
            DiameterSelected?.Invoke(this, (double)integer.Value);
            return ErrorStatus.OK;
        }

        private PromptIntegerOptions AskForDiameterOptions
        {
            get
            {
                var AskForDiameterOptions = new PromptIntegerOptions(this.txts.get("IDS_AskForDiameter_Prompt"));
                // With these three flags the prompt accepts only an integer of 1 or more.
                AskForDiameterOptions.AllowNegative = false;
                AskForDiameterOptions.AllowNone = false;
                AskForDiameterOptions.AllowZero = false;
                return AskForDiameterOptions;
            }
        }

        protected virtual void InitSwitches()
        {
            this.describedProvider = new ReferencedSelector(this.txts.get("IDS_SelectLineToDescribe_Prompt"), this.txts);
            // Each switch gets its own newLineFormat call. Whether the calls share one decorator
            // instance depends on the subclass's lineFormat.
            this._switches.Add((Gis_cmd_Switch)new Gis_cmd_SelectPolyline(this.newLineFormat(), this.txts));
            if (this.IsSingleLine)
            {
                this._switches.Add((Gis_cmd_Switch)new Gis_cmd_DrawLineWithManyDescriptions(this.txts.get("IDS_DrawDoubleLine_KWORD"), this.newLineFormat(), (RenneVio.Decorators.Decorator)this.newDescription(this.DiameterInCM), this.txts));
            }
            else
            {
                this._switches.Add((Gis_cmd_Switch)new Gis_cmd_DrawDoubleLineWithManyDescriptions(this.txts.get("IDS_DrawDoubleLine_KWORD"), this.newLineFormat(), (RenneVio.Decorators.Decorator)this.newDescription(this.DiameterInCM), this.txts));
            }
            this._switches.Add((Gis_cmd_Switch)new Gis_cmd_InsertDescriptionToAxis(this.describedProvider, (RenneVio.Decorators.Decorator)this.newDescription(this.DiameterInCM), this.txts));
        }

        /// <summary>
        /// For 150 mm at Scale 0.01 this gives 1.5, which IsSingleLine treats as a double line. At
        /// Scale 0.001 it gives 0.15, which means a single line.
        /// </summary>
        private double ScaledDiameter => this.DiameterInMM * (double)this.Scale;

        public int DiameterInCM => (int)(this.DiameterInMM * 0.1);

        protected bool IsSingleLine => this.ScaledDiameter < 1.5;

        protected RenneVio.Decorators.Decorator newLineFormat()
        {
            if (this.IsSingleLine)
            {
                return this.lineFormat;
            }
            else
            {
                return this.doublelineFormat(ScaledDiameter);
            }
        }
    }
}
