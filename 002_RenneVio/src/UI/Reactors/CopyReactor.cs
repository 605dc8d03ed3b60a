using System;
using System.Linq;
using Library;

using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services.BlockDef;
using ZWLibrary;
using BDOT500.Services.FeatureId;
using RenneVio.services.Cache;
using BDOT500.DataModel;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.services;
using RenneVio.model;
using GeoAPI.Geometries;
using NetTopologySuite.Geometries;
using BDOT500.GUI.Services;
using CADApplication = ZwSoft.ZwCAD.ApplicationServices.Application;
using RenneVio.model.blocks;
using RenneVio.services.BlockDef.Common;
using BDOT500.Services;
using RenneVio.Services;
using RenneVio.services.Reprojectors;

namespace RenneVio.UI.Reactors
{
	/// <summary>
	/// Reactor monitoring the paste commands to set the
	/// <see cref="_pasteInProgress"/> flag.  Entities appended to the
	/// database are handled by the ObjectAppended handler.
	/// </summary>
	partial class CopyReactor
	{
		/// <summary>
		/// Handler delegates are cached in static fields so the same instance can be removed before
		/// it is added again, keeping repeated Initialize calls from attaching a second handler.
		/// </summary>
		static CommandEventHandler _commandEndedHandler;
		static CommandEventHandler _commandStartedHandler;
		static ObjectEventHandler _objectAddedHandler;

		#region Commands for reactor

		/// <summary>
		/// Flag set while a paste command runs.
		/// </summary>
		private static bool _pasteInProgress = false;

		static readonly IZWLogger log = new RenneVioLogger_Command();

		/// <summary>
		/// Attaches the copy reactor to the active document.
		/// </summary>
		public static void Initialize()
		{
			// Does nothing when no document is active, because the overload below returns on null.
			Initialize(CADApplication.DocumentManager.MdiActiveDocument);
		}

		/// <summary>
		/// Attaches the copy reactor to the specified document.
		/// </summary>
		public static void Initialize(Document doc)
		{
			if (doc == null)
				return;

			Database db = doc.Database;

			if (_commandEndedHandler == null)
				_commandEndedHandler = new CommandEventHandler(OnCommandEnded);
			// Removing first makes this call idempotent per document: calling Initialize twice
			// still leaves exactly one subscription.
			doc.CommandEnded -= _commandEndedHandler;
			doc.CommandEnded += _commandEndedHandler;

			if (_commandStartedHandler == null)
				_commandStartedHandler = new CommandEventHandler(OnCommandWillExecute);
			doc.CommandWillStart -= _commandStartedHandler;
			doc.CommandWillStart += _commandStartedHandler;

			if (_objectAddedHandler == null)
				_objectAddedHandler = new ObjectEventHandler(OnObjectAdded);
			// ObjectAppended is a database event, so it is attached to the document's database
			// rather than to the document.
			db.ObjectAppended -= _objectAddedHandler;
			db.ObjectAppended += _objectAddedHandler;
		}

		static void AttachCommandReactor(Document doc)
		{
			if (doc == null) return;
		}

		/// <summary>
		/// Detaches the copy reactor from the active document.
		/// </summary>
		public static void Terminate()
		{
			Document doc = CADApplication.DocumentManager.MdiActiveDocument;
			if (doc == null)
				return;

			Database db = doc.Database;
			Editor ed = doc.Editor;

			// Removal uses fresh method-group delegates; this works because delegate removal
			// matches by target and method, not by instance.
			doc.CommandWillStart -= OnCommandWillExecute;
			doc.CommandEnded -= OnCommandEnded;
			db.ObjectAppended -= OnObjectAdded;
		}

		static void OnCommandWillExecute(object sender, CommandEventArgs e)
		{
			// Compared upper-cased, so the underscore-prefixed names cover the international
			// command forms.
			string cmdLower = e.GlobalCommandName.ToUpperInvariant();

			bool isPasteCommand =
					cmdLower == "PASTE" ||
					cmdLower == "PASTEORIG" ||
					cmdLower == "_PASTE" ||
					cmdLower == "_PASTEORIG" ||
					cmdLower == "_PASTECLIP" ||
					cmdLower == "PASTECLIP";
			if (isPasteCommand)
			{
				_pasteInProgress = true;
			}
		}

		static void OnCommandEnded(object sender, CommandEventArgs e)
		{
			string cmdLower = e.GlobalCommandName.ToUpperInvariant();

			bool isPasteCommand =
					cmdLower == "PASTE" ||
					cmdLower == "PASTEORIG" ||
					cmdLower == "_PASTE" ||
					cmdLower == "_PASTEORIG" ||
					cmdLower == "_PASTECLIP" ||
					cmdLower == "PASTECLIP";
			if (isPasteCommand)
			{
				// Cleared only by a paste command ending, so a paste that never raises
				// CommandEnded leaves the flag set.
				_pasteInProgress = false;
			}
		}

		#endregion Commands for reactor
	}
}
