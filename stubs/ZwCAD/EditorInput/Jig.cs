// Part of the ZWCAD stand-in (stubs/ZwCAD): jigs. Editor.Drag runs the jig's Sampler once per
// answer read from the input (the answer is what the user clicks or types) and then its Update.
using System;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace ZwSoft.ZwCAD.EditorInput
{
    public enum SamplerStatus { OK = 0, NoChange = 1, Cancel = 2 }

    [Flags]
    public enum UserInputControls
    {
        GovernedByOrthoMode = 1,
        NullResponseAccepted = 2,
        DontEchoCancelForCtrlC = 4,
        DontUpdateLastPoint = 8,
        NoDwgLimitsChecking = 16,
        NoZeroResponseAccepted = 32,
        NoNegativeResponseAccepted = 64,
        Accept3dCoordinates = 128,
        AcceptMouseUpAsPoint = 256,
        AnyBlankTerminatesInput = 512,
        InitialBlankTerminatesInput = 1024,
        AcceptOtherInputString = 2048,
        GovernedByUCSDetect = 4096,
        NoDwgExtentsChecking = 8192,
        UseBasePointElevation = 16384,
    }

    public abstract class JigPromptOptions : PromptOptions
    {
        protected JigPromptOptions() : base("") { }
        protected JigPromptOptions(string message) : base(message) { }

        public UserInputControls UserInputControls { get; set; }
    }

    public abstract class JigPromptGeometryOptions : JigPromptOptions
    {
        protected JigPromptGeometryOptions() { }
        protected JigPromptGeometryOptions(string message) : base(message) { }

        public Point3d BasePoint { get; set; }
        public bool UseBasePoint { get; set; }
    }

    public class JigPromptPointOptions : JigPromptGeometryOptions
    {
        public JigPromptPointOptions() { }
        public JigPromptPointOptions(string message) : base(message) { }
    }

    public class JigPromptAngleOptions : JigPromptGeometryOptions
    {
        public JigPromptAngleOptions() { }
        public JigPromptAngleOptions(string message) : base(message) { }
    }

    public class JigPrompts
    {
        private readonly Editor editor;

        internal JigPrompts(Editor editor) { this.editor = editor; }

        /// <summary>The result of the last acquisition (what Drag returns).</summary>
        internal PromptResult Last { get; private set; }

        public PromptPointResult AcquirePoint(JigPromptPointOptions options)
        {
            // Only NullResponseAccepted is honoured here; the other UserInputControls flags, such
            // as NoZeroResponseAccepted, are ignored, though ZWCAD applies them.
            var r = editor.ReadPoint(options, options.UseBasePoint ? options.BasePoint : (Point3d?)null,
                (options.UserInputControls & UserInputControls.NullResponseAccepted) != 0);
            Last = r;
            return r;
        }

        public PromptPointResult AcquirePoint(string message) => AcquirePoint(new JigPromptPointOptions(message));

        /// <summary>An angle typed in degrees, or the direction from the base point to a point; in radians.</summary>
        public PromptDoubleResult AcquireAngle(JigPromptAngleOptions options)
        {
            var r = editor.ReadAngle(options, options.UseBasePoint ? options.BasePoint : (Point3d?)null,
                (options.UserInputControls & UserInputControls.NullResponseAccepted) != 0);
            Last = r;
            return r;
        }

        public PromptDoubleResult AcquireAngle(string message) => AcquireAngle(new JigPromptAngleOptions(message));
    }

    public abstract class Jig
    {
        protected internal abstract SamplerStatus Sampler(JigPrompts prompts);

        /// <summary>Applies the sampled input; the stand-in draws nothing.</summary>
        internal virtual bool ApplyUpdate() => true;
    }

    public abstract class EntityJig : Jig
    {
        protected EntityJig(Entity entity) { Entity = entity; }

        protected Entity Entity { get; }

        protected internal abstract bool Update();

        internal override bool ApplyUpdate() => Update();
    }
}
