using System;
using System.Linq;
using System.Collections.Generic;
using Library;

using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Geometry;
using RenneVio.services.BlockDef;
using ZWLibrary;
using BDOT500.DataModel.Geometry;
using NetTopologySuite.Geometries;
using BDOT500.DataModel;
using RenneVio.services;
using ZWLibrary.UserInput;
using System.Windows.Forms;
using BDOT500.Services.GUID;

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
		/// Sets the flag only for ERASE and _ERASE; every other command leaves it unchanged.
		/// </summary>
		static void OnCommandWillExecute(object sender, CommandEventArgs e)
		{
			string cmd = e.GlobalCommandName.ToUpperInvariant();
			if (!EraseCommandNames.Contains(cmd))
				return;

			_erasingInProgress = true;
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
