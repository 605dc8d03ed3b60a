using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;

namespace ZWLibrary
{
    /// <summary>
    /// Drags an entity: each point the user gives goes to m_tempPoint, and Update (of the
    /// derived class) moves the entity there.
    /// </summary>
    public abstract class JigMover : EntityJig
    {
        /// <summary>The user coordinate system of the drag, set by the caller before it starts.</summary>
        public static Matrix3d ucs;

        protected Point3d m_tempPoint;
        protected JigPromptPointOptions options = new JigPromptPointOptions();

        protected JigMover(Entity entity) : base(entity)
        {
        }

        /// <summary>The prompt of the drag.</summary>
        public string Message
        {
            get { return options.Message; }
            set { options.Message = value; }
        }

        /// <summary>Runs the drag; true when the user placed the entity.</summary>
        public virtual bool Evaluate()
        {
            PromptResult result = Application.DocumentManager.MdiActiveDocument.Editor.Drag(this);
            return result.Status == PromptStatus.OK;
        }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            PromptPointResult result = prompts.AcquirePoint(options);
            if (result.Status != PromptStatus.OK) return SamplerStatus.Cancel;
            if (result.Value == m_tempPoint) return SamplerStatus.NoChange;
            m_tempPoint = result.Value;
            return SamplerStatus.OK;
        }
    }
}
