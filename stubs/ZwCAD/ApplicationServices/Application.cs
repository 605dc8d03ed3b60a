// Part of the ZWCAD stand-in (stubs/ZwCAD): the application, its documents and their events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;

namespace ZwSoft.ZwCAD.ApplicationServices.Core
{
    public static class Application
    {
        private static readonly Dictionary<string, object> systemVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        /// <summary>Raised by the host after each command, when nothing runs.</summary>
        public static event EventHandler Idle;

        internal static void RaiseIdle() => Idle?.Invoke(null, EventArgs.Empty);

        public static void SetSystemVariable(string name, object value) => systemVariables[name] = value;

        /// <summary>The value last set (the stand-in knows no built-in variables: null until set).</summary>
        public static object GetSystemVariable(string name) => systemVariables.TryGetValue(name, out var v) ? v : null;
    }
}

namespace ZwSoft.ZwCAD.ApplicationServices
{
    public static class Application
    {
        public static DocumentCollection DocumentManager => Core.Application.DocumentManager;

        public static event EventHandler Idle
        {
            add => Core.Application.Idle += value;
            remove => Core.Application.Idle -= value;
        }

        public static void SetSystemVariable(string name, object value) => Core.Application.SetSystemVariable(name, value);

        /// <summary>
        /// In this stub the form is shown with no owner window, whereas ZWCAD shows it modal to its
        /// main window.
        /// </summary>
        public static System.Windows.Forms.DialogResult ShowModalDialog(System.Windows.Forms.Form formToShow) => formToShow.ShowDialog();
    }

    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(string globalCommandName) { GlobalCommandName = globalCommandName; }
        public string GlobalCommandName { get; }
    }

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class DocumentCollectionEventArgs : EventArgs
    {
        public DocumentCollectionEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }

    public delegate void DocumentCollectionEventHandler(object sender, DocumentCollectionEventArgs e);

    public enum DocumentLockMode { NotLocked = 0, AutoWrite = 2, Write = 4 }

    /// <summary>The open drawings. The stand-in keeps one: a new drawing replaces the active one.</summary>
    public sealed class DocumentCollection : DisposableWrapper, IEnumerable
    {
        private Document active;

        /// <summary>
        /// Never null in this stub, because a drawing is created on first use. ZWCAD gives null
        /// when no drawing is open.
        /// </summary>
        public Document MdiActiveDocument => active ?? (active = new Document(new Database(true, false), "Drawing1.dwg"));

        /// <summary>
        /// Fixed at one in this stub, unlike ZWCAD, which counts every open drawing.
        /// </summary>
        public int Count => 1;

        public event DocumentCollectionEventHandler DocumentActivated;

        public Document GetDocument(Database db) => MdiActiveDocument.Database == db ? MdiActiveDocument : null;

        /// <summary>Makes a new empty drawing the active document and raises DocumentActivated.</summary>
        internal Document NewDrawing(string name)
        {
            active = new Document(new Database(true, false), name);
            HostApplicationServices.WorkingDatabase = null;
            DocumentActivated?.Invoke(this, new DocumentCollectionEventArgs(active));
            return active;
        }

        public IEnumerator GetEnumerator() => new[] { MdiActiveDocument }.GetEnumerator();
    }

    public sealed class Document : DisposableWrapper
    {
        private int locks;

        internal Document(Database db, string name)
        {
            Database = db;
            Name = name;
            Editor = new Editor(this);
        }

        public Database Database { get; }
        public Editor Editor { get; }
        public string Name { get; }
        public TransactionManager TransactionManager => Database.TransactionManager;

        /// <summary>Set by the host while a command runs.</summary>
        internal string ActiveCommand { get; set; }

        public event CommandEventHandler CommandWillStart;
        public event CommandEventHandler CommandEnded;

        internal void RaiseCommandWillStart(string name) => CommandWillStart?.Invoke(this, new CommandEventArgs(name));
        internal void RaiseCommandEnded(string name) => CommandEnded?.Invoke(this, new CommandEventArgs(name));

        public DocumentLock LockDocument()
        {
            locks++;
            return new DocumentLock(this);
        }

        internal void Unlock() => locks--;

        public DocumentLockMode LockMode() => LockMode(true);

        public DocumentLockMode LockMode(bool includeMyLocks) =>
            includeMyLocks && locks > 0 ? DocumentLockMode.Write : ActiveCommand != null ? DocumentLockMode.AutoWrite : DocumentLockMode.NotLocked;

        /// <summary>Queues the text as input after the running command; a space or new line ends each answer.</summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
            => Hosting.Session.Queue(command);
    }

    public sealed class DocumentLock : DisposableWrapper
    {
        private readonly Document doc;
        internal DocumentLock(Document doc) { this.doc = doc; }
        protected override void DeleteUnmanagedObject() => doc.Unlock();
    }
}
