// Part of the ZWCAD stand-in (stubs/ZwCAD): the command line of a document. Prompts are answered by
// the host's input, one line per answer (see Hosting/Host.cs); what the editor writes goes to the
// host's output, each prompt followed by the answer it got.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Hosting;

namespace ZwSoft.ZwCAD.EditorInput
{
    public sealed class Editor
    {
        private ObjectId[] implied = new ObjectId[0];
        private Point3d lastPoint;

        internal Editor(Document document) { Document = document; }

        public Document Document { get; }

        /// <summary>The stand-in works in world coordinates unless a UCS is set.</summary>
        public Matrix3d CurrentUserCoordinateSystem { get; set; }

        public void WriteMessage(string message, params object[] parameter) =>
            Session.Write(parameter == null || parameter.Length == 0 ? message : string.Format(message, parameter));

        // ---- answers --------------------------------------------------------------------------------

        /// <summary>Shows the prompt, reads one answer and echoes it; null = cancelled (Esc or end of input).</summary>
        private string Ask(string prompt)
        {
            Session.Write(prompt);
            string line = Session.ReadLine();
            if (line != null && line.Trim().Equals("*cancel*", StringComparison.OrdinalIgnoreCase)) line = null;
            Session.Write((line ?? "*Cancel*") + "\n");
            return line?.Trim();
        }

        internal static bool TryPoint(string s, Point3d? basePoint, out Point3d p)
        {
            p = default(Point3d);
            bool relative = s.StartsWith("@");
            string[] parts = (relative ? s.Substring(1) : s).Split(',');
            if (parts.Length < 2 || parts.Length > 3) return false;
            var c = new double[3];
            for (int i = 0; i < parts.Length; i++)
                if (!TryNumber(parts[i], out c[i])) return false;
            p = new Point3d(c[0], c[1], c[2]);
            if (relative) p = (basePoint ?? Point3d.Origin) + (p - Point3d.Origin);
            return true;
        }

        internal static bool TryNumber(string s, out double d) =>
            double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d);

        // ---- prompts --------------------------------------------------------------------------------

        public PromptPointResult GetPoint(string message) => GetPoint(new PromptPointOptions(message));

        public PromptPointResult GetPoint(PromptPointOptions options) =>
            ReadPoint(options, options.UseBasePoint ? options.BasePoint : (Point3d?)null, options.AllowNone);

        internal PromptPointResult ReadPoint(PromptOptions options, Point3d? basePoint, bool allowNone)
        {
            while (true)
            {
                string a = Ask(options.Display());
                if (a == null) return new PromptPointResult(PromptStatus.Cancel, "");
                if (a.Length == 0)
                {
                    if (allowNone) return new PromptPointResult(PromptStatus.None, "");
                    continue;
                }
                var kw = options.Keywords.Match(a);
                if (kw != null) return new PromptPointResult(PromptStatus.Keyword, kw.GlobalName);
                // Without a base point, @ input is relative to the last point this editor
                // returned. AutoCAD takes it from the LASTPOINT system variable instead.
                if (TryPoint(a, basePoint ?? lastPoint, out Point3d p))
                {
                    lastPoint = p;
                    return new PromptPointResult(PromptStatus.OK, "", p);
                }
                Session.Write(options.Keywords.Count > 0 ? "Point or option keyword required.\n" : "Invalid point.\n");
            }
        }

        internal PromptDoubleResult ReadAngle(PromptOptions options, Point3d? basePoint, bool allowNone)
        {
            while (true)
            {
                string a = Ask(options.Display());
                if (a == null) return new PromptDoubleResult(PromptStatus.Cancel, "");
                if (a.Length == 0)
                {
                    if (allowNone) return new PromptDoubleResult(PromptStatus.None, "");
                    continue;
                }
                var kw = options.Keywords.Match(a);
                if (kw != null) return new PromptDoubleResult(PromptStatus.Keyword, kw.GlobalName);
                // A typed number is always read as degrees counterclockwise from the X axis,
                // whereas the real editor reads it in the drawing's angle units and direction
                // settings.
                if (TryNumber(a, out double deg)) return new PromptDoubleResult(PromptStatus.OK, "", deg * Math.PI / 180);
                if (basePoint.HasValue && TryPoint(a, basePoint, out Point3d p))
                    return new PromptDoubleResult(PromptStatus.OK, "", Math.Atan2(p.Y - basePoint.Value.Y, p.X - basePoint.Value.X));
                Session.Write("Requires valid numeric angle or second point.\n");
            }
        }

        public PromptDoubleResult GetDouble(string message) => GetDouble(new PromptDoubleOptions(message));

        public PromptDoubleResult GetDouble(PromptDoubleOptions options)
        {
            while (true)
            {
                string a = Ask(options.Display(options.UseDefaultValue ? options.DefaultValue.ToString(CultureInfo.InvariantCulture) : null));
                if (a == null) return new PromptDoubleResult(PromptStatus.Cancel, "");
                if (a.Length == 0)
                {
                    if (options.UseDefaultValue) return new PromptDoubleResult(PromptStatus.OK, "", options.DefaultValue);
                    if (options.AllowNone) return new PromptDoubleResult(PromptStatus.None, "");
                    continue;
                }
                var kw = options.Keywords.Match(a);
                if (kw != null) return new PromptDoubleResult(PromptStatus.Keyword, kw.GlobalName);
                if (!TryNumber(a, out double d)) Session.Write("Requires numeric value.\n");
                else if (CheckNumber(options, d)) return new PromptDoubleResult(PromptStatus.OK, "", d);
            }
        }

        public PromptIntegerResult GetInteger(string message) => GetInteger(new PromptIntegerOptions(message));

        public PromptIntegerResult GetInteger(PromptIntegerOptions options)
        {
            while (true)
            {
                string a = Ask(options.Display(options.UseDefaultValue ? options.DefaultValue.ToString(CultureInfo.InvariantCulture) : null));
                if (a == null) return new PromptIntegerResult(PromptStatus.Cancel, "");
                if (a.Length == 0)
                {
                    if (options.UseDefaultValue) return new PromptIntegerResult(PromptStatus.OK, "", options.DefaultValue);
                    if (options.AllowNone) return new PromptIntegerResult(PromptStatus.None, "");
                    continue;
                }
                var kw = options.Keywords.Match(a);
                if (kw != null) return new PromptIntegerResult(PromptStatus.Keyword, kw.GlobalName);
                if (!int.TryParse(a, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) Session.Write("Requires an integer value.\n");
                else if (CheckNumber(options, i)) return new PromptIntegerResult(PromptStatus.OK, "", i);
            }
        }

        private static bool CheckNumber(PromptNumericalOptions options, double d)
        {
            if (!options.AllowZero && d == 0) { Session.Write("Requires a nonzero value.\n"); return false; }
            if (!options.AllowNegative && d < 0) { Session.Write("Value must be positive.\n"); return false; }
            return true;
        }

        public PromptResult GetString(string message) => GetString(new PromptStringOptions(message));

        public PromptResult GetString(PromptStringOptions options)
        {
            // The whole trimmed line is the answer, inner spaces included, and nothing here checks
            // AllowSpaces. In AutoCAD a space ends the string unless spaces are allowed.
            string a = Ask(options.Display(options.UseDefaultValue && options.DefaultValue.Length > 0 ? options.DefaultValue : null));
            if (a == null) return new PromptResult(PromptStatus.Cancel, "");
            if (a.Length == 0 && options.UseDefaultValue) a = options.DefaultValue;
            return new PromptResult(PromptStatus.OK, a);
        }

        public PromptResult GetKeywords(string message, params string[] globalKeywords)
        {
            var options = new PromptKeywordOptions(message);
            foreach (var k in globalKeywords) options.Keywords.Add(k);
            return GetKeywords(options);
        }

        public PromptResult GetKeywords(PromptKeywordOptions options)
        {
            while (true)
            {
                string def = options.Keywords.Default;
                string a = Ask(options.Display(def == null ? null : options.Keywords.FirstOrDefault(k => k.GlobalName == def)?.DisplayName ?? def));
                if (a == null) return new PromptResult(PromptStatus.Cancel, "");
                if (a.Length == 0)
                {
                    if (def != null) return new PromptResult(PromptStatus.OK, def);
                    if (options.AllowNone) return new PromptResult(PromptStatus.None, "");
                    continue;
                }
                var kw = options.Keywords.Match(a);
                if (kw != null) return new PromptResult(PromptStatus.OK, kw.GlobalName);
                Session.Write("Invalid option keyword.\n");
            }
        }

        public PromptEntityResult GetEntity(string message) => GetEntity(new PromptEntityOptions(message));

        public PromptEntityResult GetEntity(PromptEntityOptions options)
        {
            while (true)
            {
                string a = Ask(options.Display());
                if (a == null) return new PromptEntityResult(PromptStatus.Cancel, "");
                if (a.Length == 0)
                {
                    if (options.AllowNone) return new PromptEntityResult(PromptStatus.None, "");
                    continue;
                }
                var kw = options.Keywords.Match(a);
                if (kw != null) return new PromptEntityResult(PromptStatus.Keyword, kw.GlobalName);
                ObjectId id = Picker.Pick(Document.Database, a, out Point3d picked);
                if (id.IsNull) { Session.Write("Nothing selected.\n"); continue; }
                if (!options.Allows(id.Resolve())) { Session.Write(options.rejectMessage + "\n"); continue; }
                return new PromptEntityResult(PromptStatus.OK, "", id, picked);
            }
        }

        /// <summary>Each answer picks one object (a point on it or #handle) or types a keyword
        /// (raising KeywordInput); Enter ends the selection (Error when it is empty).</summary>
        public PromptSelectionResult GetSelection(PromptSelectionOptions options)
        {
            var ids = new List<ObjectId>();
            while (true)
            {
                string a = Ask(options.MessageForAdding);
                if (a == null) return new PromptSelectionResult(PromptStatus.Cancel, null);
                if (a.Length == 0)
                    return ids.Count > 0 ? new PromptSelectionResult(PromptStatus.OK, SelectionSet.FromObjectIds(ids.ToArray()))
                                         : new PromptSelectionResult(PromptStatus.Error, null);
                var kw = options.Keywords.Match(a);
                if (kw != null) { options.RaiseKeywordInput(kw.GlobalName); continue; }
                ObjectId id = Picker.Pick(Document.Database, a, out _);
                if (id.IsNull) { Session.Write("0 found\n"); continue; }
                if (ids.Contains(id) && !options.AllowDuplicates) { Session.Write("1 found, 1 duplicate\n"); continue; }
                ids.Add(id);
                Session.Write("1 found\n");
                if (options.SingleOnly) return new PromptSelectionResult(PromptStatus.OK, SelectionSet.FromObjectIds(ids.ToArray()));
            }
        }

        public PromptSelectionResult GetSelection() => GetSelection(new PromptSelectionOptions());

        public void SetImpliedSelection(SelectionSet selectionSet) => implied = selectionSet?.GetObjectIds() ?? new ObjectId[0];

        public void SetImpliedSelection(ObjectId[] selectedObjects) => implied = selectedObjects ?? new ObjectId[0];

        public PromptSelectionResult SelectImplied() =>
            new PromptSelectionResult(implied.Length > 0 ? PromptStatus.OK : PromptStatus.Error, SelectionSet.FromObjectIds(implied));

        // ---- jigs and commands ----------------------------------------------------------------------

        /// <summary>One sample of the jig (one answer), then its update.</summary>
        public PromptResult Drag(Jig jig)
        {
            // AutoCAD calls Sampler again on every cursor move until input is accepted. Here it
            // runs once: a NoChange sample skips ApplyUpdate, and a sampler that prompted nothing
            // counts as OK with an empty string.
            var prompts = new JigPrompts(this);
            SamplerStatus s = jig.Sampler(prompts);
            PromptResult last = prompts.Last ?? new PromptResult(PromptStatus.OK, "");
            if (s == SamplerStatus.Cancel || last.Status == PromptStatus.Cancel) return new PromptResult(PromptStatus.Cancel, "");
            if (s == SamplerStatus.OK) jig.ApplyUpdate();
            return new PromptResult(last.Status, last.StringResult);
        }

        /// <summary>Runs a command now: the first argument names it, the others answer its prompts
        /// (points as Point3d, numbers, strings; "" = Enter).</summary>
        public void Command(params object[] parameter)
        {
            var args = parameter.Select(p => p is Point3d pt ? Tol.F(pt.X) + "," + Tol.F(pt.Y) + "," + Tol.F(pt.Z)
                                            : Convert.ToString(p, CultureInfo.InvariantCulture)).ToList();
            Session.RunWithInput(args.Skip(1), () => Host.Execute(args[0]));
        }
    }
}
