// Part of the ZWCAD stand-in (stubs/ZwCAD): prompt options and results, keywords, selection sets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace ZwSoft.ZwCAD.EditorInput
{
    public enum PromptStatus { Error = -5001, Cancel = -5002, Keyword = -5005, None = 5000, Modeless = 5027, Other = 5028, OK = 5100 }

    public class Keyword
    {
        internal Keyword(string globalName, string localName, string displayName)
        {
            GlobalName = globalName; LocalName = localName; DisplayName = displayName;
        }

        public string GlobalName { get; set; }
        public string LocalName { get; set; }
        public string DisplayName { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }

    public class KeywordCollection : IEnumerable<Keyword>
    {
        private readonly List<Keyword> items = new List<Keyword>();

        public void Add(string globalAndLocalName) => Add(globalAndLocalName, globalAndLocalName, globalAndLocalName);
        public void Add(string globalName, string localName) => Add(globalName, localName, localName);
        public void Add(string globalName, string localName, string displayName) => items.Add(new Keyword(globalName, localName, displayName));

        public void Clear() => items.Clear();
        public int Count => items.Count;
        public Keyword this[int index] => items[index];

        /// <summary>Global name of the keyword answered by Enter (null: none).</summary>
        public string Default { get; set; }

        /// <summary>"[A/B/C]" of the visible keywords.</summary>
        public string GetDisplayString(bool showNoDefault) =>
            "[" + string.Join("/", items.Where(k => k.Visible).Select(k => k.DisplayName)) + "]";

        /// <summary>The keyword typed: its local or global name (a leading '_' means global), or an
        /// unambiguous beginning of the local name; case does not matter.</summary>
        internal Keyword Match(string input)
        {
            string s = input.Trim();
            if (s.Length == 0) return null;
            var enabled = items.Where(k => k.Enabled).ToList();
            if (s.StartsWith("_")) return enabled.FirstOrDefault(k => string.Equals(k.GlobalName, s.Substring(1), StringComparison.OrdinalIgnoreCase));
            var exact = enabled.FirstOrDefault(k => string.Equals(k.LocalName, s, StringComparison.OrdinalIgnoreCase)
                                               || string.Equals(k.GlobalName, s, StringComparison.OrdinalIgnoreCase));
            if (exact != null) return exact;
            var prefix = enabled.Where(k => k.LocalName.StartsWith(s, StringComparison.OrdinalIgnoreCase)).ToList();
            return prefix.Count == 1 ? prefix[0] : null;
        }

        public IEnumerator<Keyword> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public abstract class PromptOptions
    {
        protected PromptOptions(string message) { Message = message ?? ""; }

        public string Message { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
        public bool AppendKeywordsToMessage { get; set; } = true;

        /// <summary>messageAndKeywords shows the keywords in brackets ("Pick [Yes/No]"); globalKeywords
        /// lists their global names separated by spaces, in the same order.</summary>
        public void SetMessageAndKeywords(string messageAndKeywords, string globalKeywords)
        {
            Message = messageAndKeywords;
            AppendKeywordsToMessage = false;
            string[] globals = (globalKeywords ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string[] locals = globals;
            int open = messageAndKeywords.LastIndexOf('['), close = messageAndKeywords.LastIndexOf(']');
            if (open >= 0 && close > open)
            {
                string[] shown = messageAndKeywords.Substring(open + 1, close - open - 1).Split('/');
                if (shown.Length == globals.Length) locals = shown;
            }
            Keywords.Clear();
            for (int i = 0; i < globals.Length; i++) Keywords.Add(globals[i], locals[i].Trim());
        }

        /// <summary>The text shown at the prompt.</summary>
        internal virtual string Display(string defaultText = null)
        {
            string s = Message.TrimEnd(' ', ':');
            bool tail = false;
            if (AppendKeywordsToMessage && Keywords.Count > 0) { s += " " + Keywords.GetDisplayString(true); tail = true; }
            if (defaultText != null) { s += " <" + defaultText + ">"; tail = true; }
            return tail ? s + ": " : Message;
        }
    }

    public class PromptCornerOptions : PromptOptions
    {
        public PromptCornerOptions(string message, Point3d basePoint) : base(message) { BasePoint = basePoint; }
        protected PromptCornerOptions(string message) : base(message) { }

        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
        public bool AllowNone { get; set; }
    }

    public class PromptPointOptions : PromptCornerOptions
    {
        public PromptPointOptions(string message) : base(message) { }
        public PromptPointOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords) { SetMessageAndKeywords(messageAndKeywords, globalKeywords); }
    }

    public class PromptEntityOptions : PromptOptions
    {
        internal readonly List<(Type type, bool exact)> allowed = new List<(Type, bool)>();
        internal string rejectMessage = "";

        public PromptEntityOptions(string message) : base(message) { }
        public PromptEntityOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords) { SetMessageAndKeywords(messageAndKeywords, globalKeywords); }

        public bool AllowNone { get; set; }

        /// <summary>
        /// Calling this before SetRejectMessage works in this stub, whereas ZWCAD throws unless the
        /// reject message was set first.
        /// </summary>
        public void AddAllowedClass(Type type, bool exactMatch) => allowed.Add((type, exactMatch));
        public void SetRejectMessage(string message) => rejectMessage = message;

        internal bool Allows(DBObject obj) =>
            allowed.Count == 0 || allowed.Any(a => a.exact ? obj.GetType() == a.type : a.type.IsInstanceOfType(obj));
    }

    public class PromptKeywordOptions : PromptOptions
    {
        public PromptKeywordOptions(string message) : base(message) { }
        public PromptKeywordOptions(string messageAndKeywords, string globalKeywords) : base(messageAndKeywords) { SetMessageAndKeywords(messageAndKeywords, globalKeywords); }

        public bool AllowNone { get; set; }
    }

    public class PromptStringOptions : PromptOptions
    {
        private string defaultValue = "";

        public PromptStringOptions(string message) : base(message) { }

        /// <summary>
        /// This stub ignores the flag and always takes the whole line, spaces included, whereas
        /// ZWCAD without AllowSpaces ends the answer at the first space.
        /// </summary>
        public bool AllowSpaces { get; set; }
        /// <summary>Setting a default also offers it (Enter answers it).</summary>
        public string DefaultValue { get => defaultValue; set { defaultValue = value; UseDefaultValue = true; } }
        public bool UseDefaultValue { get; set; }
    }

    public abstract class PromptNumericalOptions : PromptOptions
    {
        protected PromptNumericalOptions(string message) : base(message) { }

        public bool AllowNone { get; set; }
        public bool AllowZero { get; set; } = true;
        public bool AllowNegative { get; set; } = true;
        public bool UseDefaultValue { get; set; }
    }

    public class PromptIntegerOptions : PromptNumericalOptions
    {
        private int defaultValue;

        public PromptIntegerOptions(string message) : base(message) { }

        /// <summary>Setting a default also offers it (Enter answers it).</summary>
        public int DefaultValue { get => defaultValue; set { defaultValue = value; UseDefaultValue = true; } }
    }

    public class PromptDoubleOptions : PromptNumericalOptions
    {
        private double defaultValue;

        public PromptDoubleOptions(string message) : base(message) { }

        /// <summary>Setting a default also offers it (Enter answers it).</summary>
        public double DefaultValue { get => defaultValue; set { defaultValue = value; UseDefaultValue = true; } }
    }

    public class PromptResult
    {
        internal PromptResult(PromptStatus status, string stringResult) { Status = status; StringResult = stringResult; }

        public PromptStatus Status { get; }
        public string StringResult { get; }
        public override string ToString() => "(" + Status + "," + StringResult + ")";
    }

    public class PromptPointResult : PromptResult
    {
        internal PromptPointResult(PromptStatus status, string stringResult, Point3d value = default(Point3d)) : base(status, stringResult) { Value = value; }
        public Point3d Value { get; }
    }

    public class PromptDoubleResult : PromptResult
    {
        internal PromptDoubleResult(PromptStatus status, string stringResult, double value = 0) : base(status, stringResult) { Value = value; }
        public double Value { get; }
    }

    public class PromptIntegerResult : PromptResult
    {
        internal PromptIntegerResult(PromptStatus status, string stringResult, int value = 0) : base(status, stringResult) { Value = value; }
        public int Value { get; }
    }

    public class PromptEntityResult : PromptResult
    {
        internal PromptEntityResult(PromptStatus status, string stringResult, ObjectId id = default(ObjectId), Point3d picked = default(Point3d))
            : base(status, stringResult) { ObjectId = id; PickedPoint = picked; }
        public ObjectId ObjectId { get; }
        public Point3d PickedPoint { get; }
    }

    public class SelectedObject
    {
        internal SelectedObject(ObjectId id) { ObjectId = id; }
        public ObjectId ObjectId { get; }
    }

    public class SelectionSet : IEnumerable
    {
        private readonly ObjectId[] ids;

        private SelectionSet(ObjectId[] ids) { this.ids = ids; }

        public static SelectionSet FromObjectIds(ObjectId[] ids) => new SelectionSet((ObjectId[])ids.Clone());

        public int Count => ids.Length;
        public SelectedObject this[int index] => new SelectedObject(ids[index]);
        public ObjectId[] GetObjectIds() => (ObjectId[])ids.Clone();
        public IEnumerator GetEnumerator() => ids.Select(i => new SelectedObject(i)).GetEnumerator();
    }

    public sealed class PromptSelectionResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value) { Status = status; Value = value; }
        public PromptStatus Status { get; }
        public SelectionSet Value { get; }
    }

    public class SelectionTextInputEventArgs : EventArgs
    {
        internal SelectionTextInputEventArgs(string input) { Input = input; }
        public string Input { get; }
    }

    public delegate void SelectionTextInputEventHandler(object sender, SelectionTextInputEventArgs e);

    public class PromptSelectionOptions
    {
        public string MessageForAdding { get; set; } = "Select objects: ";
        public bool AllowDuplicates { get; set; }
        public bool SingleOnly { get; set; }
        public bool SinglePickInSpace { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();

        /// <summary>Raised when a keyword is typed at the selection prompt.</summary>
        public event SelectionTextInputEventHandler KeywordInput;

        internal void RaiseKeywordInput(string input) => KeywordInput?.Invoke(this, new SelectionTextInputEventArgs(input));
    }
}
