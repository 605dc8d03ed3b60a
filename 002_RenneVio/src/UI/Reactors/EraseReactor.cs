using System;
using System.Linq;
using System.Collections.Generic;
using Library;

using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Geometry;
using ZWLibrary;
using BDOT500.DataModel.Geometry;
using NetTopologySuite.Geometries;
using BDOT500.DataModel;
using RenneVio.services;
using ZWLibrary.UserInput;
using System.Windows.Forms;

namespace RenneVio.UI.Reactors
{
	/// <summary>
	/// Reactor monitoring the Erase command.
	/// Tracks when the ERASE command is active and listens to the
	/// database-level ObjectErased event.
	/// </summary>
	internal partial class EraseReactor
	{
		/// <summary>
		/// Cached so Initialize can remove the same instance before adding it, keeping one
		/// subscription per document.
		/// </summary>
		static CommandEventHandler _commandEndedHandler;
		static CommandEventHandler _commandStartedHandler;
		static ObjectErasedEventHandler _objectErasedHandler;
		static bool _idleHooked;

		/// <summary>
		/// Confirmation strategy for the Erase command.
		/// </summary>
		static RenneVio.services.IEraseConfirmator confirmator;

		#region Initialize / Terminate

		/// <summary>
		/// Attach the Erase reactor to the specified document.
		/// </summary>
		internal static void Initialize(Document doc)
		{
			if (doc == null)
				return;

			Database db = doc.Database;

			if (_commandEndedHandler == null)
				_commandEndedHandler = new CommandEventHandler(OnCommandEnded);
			doc.CommandEnded -= _commandEndedHandler;
			doc.CommandEnded += _commandEndedHandler;

			if (_commandStartedHandler == null)
				_commandStartedHandler = new CommandEventHandler(OnCommandWillExecute);
			doc.CommandWillStart -= _commandStartedHandler;
			doc.CommandWillStart += _commandStartedHandler;

			if (_objectErasedHandler == null)
				_objectErasedHandler = new ObjectErasedEventHandler(OnObjectErased);
			db.ObjectErased -= _objectErasedHandler;
			db.ObjectErased += _objectErasedHandler;
		}

		internal static void Terminate()
		{
		}

		#endregion Initialize / Terminate

		#region Erase command lifecycle

		/// <summary>
		/// Flag set in OnCommandWillExecute and cleared in OnCommandEnded.
		/// </summary>
		static bool _erasingInProgress = false;
		/// <summary>
		/// Command names are compared after ToUpperInvariant, so both entries must stay upper case.
		/// </summary>
		static List<string> EraseCommandNames = new List<string> { "ERASE", "_ERASE" };

		/// <summary>
		/// Sets the flag only for ERASE and _ERASE; every other command leaves it unchanged. Each
		/// ERASE gets its own user confirmator, so the user is asked at most once per ERASE.
		/// </summary>
		static void OnCommandWillExecute(object sender, CommandEventArgs e)
		{
			string cmd = e.GlobalCommandName.ToUpperInvariant();
			if (!EraseCommandNames.Contains(cmd))
				return;

			_erasingInProgress = true;
			confirmator = new UserEraseConfirmator();
		}

		static void OnCommandEnded(object sender, CommandEventArgs e)
		{
			string cmd = e.GlobalCommandName.ToUpperInvariant();
			if (!EraseCommandNames.Contains(cmd))
				return;

			_erasingInProgress = false;
		}

		/// <summary>
		/// Holds keys of erased objects for the idle-time pass, so work is deferred until the
		/// command has finished.
		/// </summary>
		static readonly Queue<string> _toErase = new Queue<string>();

		/// <summary>
		/// While ERASE runs, the IDs of the features stored on each erased entity are queued (read
		/// now, while the data is still there) and one idle pass is hooked to handle the objects
		/// that refer to them.
		/// </summary>
		static void OnObjectErased(object sender, ObjectErasedEventArgs e)
		{
			if (!_erasingInProgress || !e.Erased || !(e.DBObject is Entity entity))
				return;
			// ZWCAD's own ERASE opens no transaction of this API: the data is then read in one of
			// the reactor's own.
			Transaction tr = entity.Database.TransactionManager.TopTransaction;
			using (Transaction own = tr == null ? entity.Database.TransactionManager.StartTransaction() : null)
			try
			{
				foreach (FeatureBase feature in new Map_DataStoreByXRecord(entity, tr ?? own).GetFeaturesPlytko())
				{
					string id = global::BDOT500.Services.ID_Reader.Get(feature);
					if (!string.IsNullOrEmpty(id))
						_toErase.Enqueue(id);
				}
				own?.Commit();
			}
			catch (System.Exception ex)
			{
				// The erase itself must go on whatever the stored data holds.
				log.Print(ex.Message);
			}
			if (_toErase.Count == 0 || _idleHooked)
				return;
			ZwSoft.ZwCAD.ApplicationServices.Core.Application.Idle += OnIdleErase;
			_idleHooked = true;
		}

		/// <summary>
		/// Erases, after one confirmation for the whole pass, the features that refer to the queued
		/// IDs (EraseReferencedFeatures), with the confirmator of the ERASE that queued them.
		/// </summary>
		static void evaluate()
		{
			Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			if (doc == null)
			{
				_toErase.Clear();
				return;
			}
			using (doc.LockDocument())
			using (Transaction tr = doc.TransactionManager.StartTransaction())
			{
				while (_toErase.Count > 0)
					new EraseReferencedFeatures(_toErase.Dequeue(), tr, confirmator).Run();
				tr.Commit();
			}
		}

		#endregion Erase command lifecycle

		#region Loggers

		static readonly IZWLogger debuglog = new RenneVioLogger_Command();
		static readonly IZWLogger log = new RenneVioLogger_Command();

		#endregion Loggers

		#region Idle event

		/// <summary>
		/// Runs on idle: unhooks itself and evaluates the erased objects.
		/// </summary>
		static void OnIdleErase(object sender, EventArgs e)
		{
			// Unhooks before evaluating so the handler runs once per hook, and clears the flag so
			// a later erase can hook Idle again.
			ZwSoft.ZwCAD.ApplicationServices.Core.Application.Idle -= OnIdleErase;
			_idleHooked = false;
			evaluate();
		}
		#endregion Idle event
	}
}
