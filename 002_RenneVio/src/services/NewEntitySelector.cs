/*
 * Asks the user to pick one entity in the active drawing and keeps its ObjectId in Selected.
 * AskForEntity runs a single-pick selection with selOpts and turns the outcome into an
 * ErrorStatus: OK with the first picked id, UnknownObject otherwise. The prompt text and optional
 * keywords are set once by the constructor.
 */
using System;
using ZwSoft.ZwCAD.ApplicationServices.Core;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;

namespace RenneVio.services
{
	public class NewEntitySelector
	{
		/// <summary>
		/// Stays Null until a pick succeeds, and is reset to Null when an exception is caught.
		/// </summary>
		private ObjectId selected = ObjectId.Null;
		private PromptEntityResult selectionResult;

		public PromptEntityResult SelectionResult
		{
			get { return selectionResult ; }
            private set { selectionResult = value; }
		}

		private string Prompt { get; set; }
		private string GlobalKeywords { get; set; }
		public ObjectId Selected { get => selected; private set => selected = value; }

        public NewEntitySelector(string prompt, string globalKeywords)
		{
			Prompt = prompt;
			GlobalKeywords = globalKeywords;
		}

		/// <summary>
		/// Builds a single-entity prompt that carries the keywords when any are given; AskForEntity
		/// reads only its Message.
		/// </summary>
		private PromptEntityOptions _opts
		{
			get
			{
				PromptEntityOptions po = new PromptEntityOptions("\n" + Prompt);
				po.AllowNone = false;
				po.SetRejectMessage("IDS_SelectSlopeRejectMessage");
				po.AddAllowedClass(typeof(Entity), exactMatch: true);
				if (!string.IsNullOrWhiteSpace(GlobalKeywords))
				{
					po.AppendKeywordsToMessage = true;
					po.SetMessageAndKeywords("\n" + Prompt, GlobalKeywords);
				}
				return po;
			}
		}

		/// <summary>
		/// SingleOnly with SinglePickInSpace makes one pick end the prompt, and duplicates are not
		/// allowed.
		/// </summary>
		private PromptSelectionOptions selOpts
		{
			get
			{
				return new PromptSelectionOptions
				{
					MessageForAdding = Prompt,
					AllowDuplicates = false,
					SingleOnly = true,
					SinglePickInSpace = true
				};
			}
		}

		public ErrorStatus AskForEntity()
		{
			Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;

			PromptSelectionOptions pso = new PromptSelectionOptions();
			pso.MessageForAdding = _opts.Message;
			pso.SingleOnly = true;
			pso.SinglePickInSpace = true;

			try
			{
				PromptSelectionResult selResult = ed.GetSelection(selOpts);
				// Cancel and every other non-OK status give UnknownObject and leave Selected as it
				// was; ReferencedSelector.Initialize stops on that.
				if (selResult.Status == PromptStatus.OK)
				{
					// A single-pick selection yields the picked entity first, so index 0 is the
					// choice.
					Selected = selResult.Value.GetObjectIds()[0];
					return ErrorStatus.OK;
				}

				return ErrorStatus.UnknownObject;
			}
			catch (System.Exception e)
			{
				Selected = ObjectId.Null;
				ZWPrinter.Print(e);
				return ErrorStatus.UnknownObject;
			}
		}

	}
}
