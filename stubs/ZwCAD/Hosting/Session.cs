// Part of the ZWCAD stand-in (stubs/ZwCAD): the host's input and output, and picking objects by an answer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;

namespace ZwSoft.ZwCAD.Hosting
{
    /// <summary>Input lines come first from the queue (SendStringToExecute, Editor.Command), then from In.</summary>
    internal static class Session
    {
        private static readonly List<string> pending = new List<string>();

        internal static TextReader In { get; set; }
        internal static TextWriter Out { get; set; } = Console.Out;

        internal static string ReadLine()
        {
            if (pending.Count == 0) return In?.ReadLine();
            string s = pending[0];
            pending.RemoveAt(0);
            return s;
        }

        internal static void Write(string text)
        {
            if (text.Length == 0) return;
            Out.Write(text);
            AtLineStart = text[text.Length - 1] == '\n';
        }

        /// <summary>True when the last text written ended its line, as a new command prompt needs.</summary>
        internal static bool AtLineStart { get; private set; } = true;

        /// <summary>Queues typed text after what is queued: a space or a new line ends each answer.</summary>
        internal static void Queue(string text)
        {
            int start = 0;
            for (int i = 0; i < text.Length; i++)
                if (text[i] == ' ' || text[i] == '\n')
                {
                    pending.Add(text.Substring(start, i - start).TrimEnd('\r'));
                    start = i + 1;
                }
            if (start < text.Length) pending.Add(text.Substring(start));
        }

        /// <summary>Runs action with the given answers read first; answers it leaves are dropped.</summary>
        internal static void RunWithInput(IEnumerable<string> answers, Action action)
        {
            var list = answers.ToList();
            int before = pending.Count;
            pending.InsertRange(0, list);
            try { action(); }
            finally
            {
                int left = pending.Count - before;
                if (left > 0) pending.RemoveRange(0, left);
            }
        }

        internal static void Clear() => pending.Clear();
    }

    /// <summary>Finds the object an answer points at: `#handle` (hexadecimal) or a point on it.</summary>
    internal static class Picker
    {
        internal static ObjectId Pick(Database db, string answer, out Point3d picked)
        {
            picked = Point3d.Origin;
            if (answer.StartsWith("#"))
            {
                if (!long.TryParse(answer.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out long h)) return ObjectId.Null;
                if (!(db.Lookup(h) is Entity e) || e.IsErased) return ObjectId.Null;
                picked = e is Curve c ? c.StartPoint : e.Bounds is Extents3d x ? x.MinPoint : Point3d.Origin;
                return e.ObjectId;
            }
            if (!Editor.TryPoint(answer, null, out Point3d p)) return ObjectId.Null;
            picked = p;
            Entity best = null;
            double bestDistance = double.MaxValue;
            foreach (var e in db.ModelSpaceObject.Entities)
            {
                double d = Distance(e, p);
                if (d <= Host.PickTolerance && d <= bestDistance) { best = e; bestDistance = d; }
            }
            return best?.ObjectId ?? ObjectId.Null;
        }

        private static double Distance(Entity e, Point3d p)
        {
            if (e is Curve c)
                try { return c.GetClosestPointTo(p, false).DistanceTo(p); }
                catch (Exception) { }
            if (!(e.Bounds is Extents3d x)) return double.MaxValue;
            double dx = Math.Max(0, Math.Max(x.MinPoint.X - p.X, p.X - x.MaxPoint.X));
            double dy = Math.Max(0, Math.Max(x.MinPoint.Y - p.Y, p.Y - x.MaxPoint.Y));
            double dz = Math.Max(0, Math.Max(x.MinPoint.Z - p.Z, p.Z - x.MaxPoint.Z));
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }
    }
}
