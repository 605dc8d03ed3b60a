/*
 * Prompts for a selection of entities while also accepting typed keywords. A typed keyword aborts
 * the prompt through the static callback and is returned as PromptStatus.Keyword, with the keyword
 * in StringResult. Otherwise each selected id is put into _entity and run through the Selected,
 * ValidateSelection and Draw hooks in that order, which subclasses override. The keyword set and
 * the chosen keyword are static fields shared between Ask and the callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Library;
using RenneVio.services;
using RenneVio.Decorators;
using ZWLibrary;
using System.Windows.Forms;

namespace RenneVio.Commands
{
	public class Gis_cmd_SelectPolyline : Gis_cmd_Entity_Switch
	{
		Library.ITextProvider texts;
		public Gis_cmd_SelectPolyline(Decorator decorator, ITextProvider ts) : base(ts.get("IDS_SelectPolygon_KWORD"), decorator)
		{
			texts = ts;
		}

		/// <summary>
		/// promptKWords is both appended to the prompt text and parsed into the keywords the prompt
		/// accepts, for example "[A/B]".
		/// </summary>
		public override PromptStatus Ask(string promptKWords,string globalKWords)
		{
			Database db = HostApplicationServices.WorkingDatabase;
			Document doc = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.GetDocument(db);
			Editor ed = doc.Editor;

			// Pre-parse keywords into a set for fast lookup in the callback
			List<string> targetKeywords = ParseKeywordList(promptKWords);
			
			// Stored statically because the keyword callback is static.
			_activeKeywords = new HashSet<string>(targetKeywords, StringComparer.OrdinalIgnoreCase);
			// Resets the static keyword so one left from an earlier prompt is not reported again.
			selectedKword = null;

			PromptSelectionOptions selOps = new PromptSelectionOptions();
			selOps.MessageForAdding = texts.get("IDS_SelectPolygon_Prompt") + promptKWords;
			selOps.AllowDuplicates = false;

			foreach (var k in targetKeywords)
			{
				selOps.Keywords.Add(k);
			}

			// The handler is a static method, so the new delegate built in finally compares equal
			// to this one and the removal works.
			selOps.KeywordInput += new SelectionTextInputEventHandler(selOptsCallBack);
			PromptSelectionResult psr = null;

			try
			{
				doc.LockMode(true);

				psr = ed.GetSelection(selOps);
			}
			catch (UserBreakError)
			{
				// Reached when the callback threw UserBreakError after matching a typed keyword.
				if (selectedKword != null)
				    {
					StringResult = selectedKword;
					return PromptStatus.Keyword;
				}
			}
			finally
			{
				selOps.KeywordInput -= new SelectionTextInputEventHandler(selOptsCallBack);

				_activeKeywords = null; // Clean up
			}
			// The keyword is checked again after the finally block has cleaned up the handler and
			// keyword set.
			if (selectedKword != null)
			{
				StringResult = selectedKword;
				return PromptStatus.Keyword;
			}
			if (psr.Status != PromptStatus.OK) return psr.Status;

			var ids = psr.Value.GetObjectIds();
			// Only the first ValidateSelection call gets showErrorMessage true; with three ids the
			// calls get true, false, false, so a message shows at most once per selection.
			bool validateShowError = false;
			foreach (var id in ids)
			{
				_entity = id;
				var drawStatus = Selected();
				if (drawStatus != ErrorStatus.OK)
					return PromptStatus.Error;
				drawStatus = ValidateSelection(ids.Length, ed, !validateShowError);
				validateShowError = true;
				// InvalidInput skips just this entity. Any other failure stops the loop with
				// Error, and entities handled earlier stay drawn.
				if ( drawStatus == ErrorStatus.InvalidInput)
					continue;
				if (drawStatus != ErrorStatus.OK)
					return PromptStatus.Error;
				drawStatus = Draw();
				if (drawStatus != ErrorStatus.OK)
					return PromptStatus.Error;
			}
			return PromptStatus.OK;
		}

		/// <summary>
		/// The callback is static, so it reaches the keyword set only through the static field.
		/// </summary>
		static void selOptsCallBack(object sender, SelectionTextInputEventArgs e)
		{
			// If the user typed one of our pre-defined keywords, cache it and abort
			// the prompt.
			if (_activeKeywords != null && _activeKeywords.Contains(e.Input))
			{
				selectedKword = e.Input;
				throw new UserBreakError();
			}

			// Otherwise the input is not one of our keywords.
			selectedKword = null;
		}
		/// <summary>
		/// Strips one pair of enclosing brackets, splits on '/', drops empty parts and trims each,
		/// so "[Nowy/ Koniec ]" gives "Nowy" and "Koniec", and null or blank input gives an empty
		/// list.
		/// </summary>
		public static List<string> ParseKeywordList(string input)
		{
			if (string.IsNullOrWhiteSpace(input)) return new List<string>();

			// Remove brackets if present
			string clean = input.Trim();
			if (clean.StartsWith("[") && clean.EndsWith("]"))
			{
				clean = clean.Substring(1, clean.Length - 2);
			}

			// Split by delimiter and trim whitespace
			return clean.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
						.Select(s => s.Trim())
						.ToList();
		}
		/// <summary>
		/// A base InvalidInput also shows a message box; every status is returned unchanged.
		/// </summary>
		public override ErrorStatus Draw()
		{
			ErrorStatus status = base.Draw();
			if (status != ErrorStatus.OK)
			{
				if (status == ErrorStatus.InvalidInput)
				{
					System.Windows.Forms.MessageBox.Show(texts.get("IDS_PolygonInvalidInput_Error"));
				}
				return status;
			}
			return ErrorStatus.OK;
		}
		/// <summary>
		/// The default hooks accept every entity.
		/// </summary>
		public virtual ErrorStatus Selected()
		{
			return ErrorStatus.OK;
		}
		virtual protected ErrorStatus ValidateSelection(int selectionCount, Editor ed, bool showErrorMessage = true)
		{
			return ErrorStatus.OK;
		}
		static string selectedKword;
		static HashSet<string> _activeKeywords;
	}
}
