using System;
using System.Linq;
using Library;

using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZWLibrary;
using RenneVio.services.Cache;
using BDOT500.DataModel;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.services;
using RenneVio.model;
using NetTopologySuite.Geometries;
using CADApplication = ZwSoft.ZwCAD.ApplicationServices.Application;
using BDOT500.Services;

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

		/// <summary>
		/// Entities appended while a paste runs, waiting for the idle pass.
		/// </summary>
		static readonly System.Collections.Generic.List<ObjectId> _pasted = new System.Collections.Generic.List<ObjectId>();
		static bool _idleHooked;

		/// <summary>
		/// An entity appended during a paste is a copy. Its data is copied only after the entity
		/// itself is appended, so it is collected here and given new IDs on the first idle, once
		/// the command has ended.
		/// </summary>
		static void OnObjectAdded(object sender, ObjectEventArgs e)
		{
			if (!_pasteInProgress || !(e.DBObject is Entity))
				return;
			_pasted.Add(e.DBObject.ObjectId);
			if (_idleHooked)
				return;
			ZwSoft.ZwCAD.ApplicationServices.Core.Application.Idle += OnIdlePasted;
			_idleHooked = true;
		}

		/// <summary>
		/// Writes a pasted entity's own geometry into its features, as an edit does.
		/// </summary>
		class PastedGeometry : FeatureModificator
		{
			public PastedGeometry(ObjectId pasted, Transaction tr) : base(pasted, tr) { }

			public void Evaluate() => evaluateData();
		}

		/// <summary>
		/// Every pasted entity carrying map data gets new identifiers for its features, from the
		/// generator of each data model (as ZW_FeatureCloner does), and the data is stored anew
		/// with the entity's own geometry.
		/// </summary>
		static void OnIdlePasted(object sender, EventArgs e)
		{
			ZwSoft.ZwCAD.ApplicationServices.Core.Application.Idle -= OnIdlePasted;
			_idleHooked = false;
			var ids = _pasted.ToList();
			_pasted.Clear();
			Document doc = CADApplication.DocumentManager.MdiActiveDocument;
			if (doc == null)
				return;
			using (doc.LockDocument())
			using (Transaction tr = doc.TransactionManager.StartTransaction())
			{
				foreach (ObjectId id in ids.Where(i => i.IsValid && !i.IsErased))
				{
					var store = new Map_DataStoreByXRecord(id, tr);
					var features = store.GetFeaturesPlytko();
					if (features.Count == 0)
						continue;
					foreach (FeatureBase feature in features)
					{
						if (feature is OT_ObiektBDOT500 ot)
							ot.LocalID = FeatureDataGenerator.createBDOTID();
						else if (feature is global::BDOT500.DataModel.GESUT.GES_OgolnyObiekt ges)
							ges.idIIP = FeatureDataGenerator.createGESUTID();
						else if (feature is global::BDOT500.DataModel.EGIB.EGB_OgolnyObiekt egb)
							egb.idIIP = EGB_FeatureDataGenerator.createID();
					}
					tr.GetObject(id, OpenMode.ForWrite);
					store.RemoveFeatures();
					store.Save(features);
					new PastedGeometry(id, tr).Evaluate();
				}
				tr.Commit();
			}
		}
	}
}
