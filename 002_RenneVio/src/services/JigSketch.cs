/*
 * Base jig that drags a block reference through a click-driven state. The first accepted point
 * sets IsPlaced, and the next sets IsComplete. Sampler records the cursor in _px, and each
 * subclass's Update applies it to the entity. Evaluate loops editor drags until the state is
 * complete, reporting every accepted point through PointSelected. The block definition def holds
 * temporary geometry that clearTmp erases and Sketch redraws.
 */
using Library;
using System;
using RenneVio.BDOT500;
using RenneVio.model;
using ZWLibrary;
using Core = ZwSoft.ZwCAD.ApplicationServices.Core;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    internal abstract class JigSketch : EntityJig
    {
        protected BlockTableRecord def;
        protected Transaction tr;
        protected ITextProvider txts;
        public EventHandler<PointEventArgs> PointSelected;
        protected Point3d _px;
        protected Point3d _p1;
        protected bool IsPlaced;
        /// <summary>
        /// Set by PointClicked; Evaluate keeps dragging until it is true.
        /// </summary>
        protected bool IsComplete;

      public JigSketch(Entity entity, BlockTableRecord def, ref Transaction tr, ITextProvider ts)
          : base(entity)
      {
        this.def = def;
        this.tr = tr;
        this.txts = ts;
      }

        protected abstract void Sketch();

      public BlockReference AsBlock => this.Entity as BlockReference;

      /// <summary>
      /// Any answer other than OK cancels the drag. An unchanged point returns NoChange, so Update
      /// is not run again for it.
      /// </summary>
      protected override SamplerStatus Sampler(JigPrompts prompts)
      {
        PromptPointResult point = prompts.AcquirePoint(this.options);
        if (point.Status != PromptStatus.OK)
          return SamplerStatus.Cancel;
        if (this._px == point.Value)
          return SamplerStatus.NoChange;
        this.MouseMoved(point.Value);
        return SamplerStatus.OK;
      }

      /// <summary>
      /// Once placed, the base point is the block position, so the cursor is rubber-banded from it.
      /// </summary>
      public virtual JigPromptPointOptions options
      {
        get
        {
          return new JigPromptPointOptions()
          {
            BasePoint = this.BasePoint,
            UseBasePoint = true,
            Message = this.Message,
            UserInputControls = (UserInputControls.GovernedByOrthoMode | UserInputControls.NullResponseAccepted | UserInputControls.Accept3dCoordinates | UserInputControls.AnyBlankTerminatesInput | UserInputControls.InitialBlankTerminatesInput | UserInputControls.GovernedByUCSDetect | UserInputControls.UseBasePointElevation)
          };
        }
      }

      protected virtual string Message => !this.IsPlaced ? this.txts.get("IDS_CircleSketch_Position_Prompt") : this.txts.get("IDS_CircleSketch_Size_Prompt");

      private Point3d BasePoint => this.IsPlaced ? (this.Entity as BlockReference).Position : Point3d.Origin;

      /// <summary>
      /// Sketch runs once before the first drag to draw the initial content. Only a null result or
      /// Cancel stops the loop. Any other status, such as Enter accepted as a null response, counts
      /// as a click at the last sampled point.
      /// </summary>
      public virtual bool Evaluate()
      {
        Editor editor = Core.Application.DocumentManager.MdiActiveDocument.Editor;
        this.Sketch();
        while (!this.IsComplete)
        {
          PromptResult promptResult = editor.Drag((Jig) this);
          if (promptResult == null)
          {
            ZWPrinter.Print(ErrorStatus.InvalidInput);
            return false;
          }
          if (promptResult.Status == PromptStatus.Cancel)
            return false;
          this.PointSelected?.Invoke((object) this, new PointEventArgs(this._px));
          this.PointClicked();
        }
        return true;
      }

      protected void MouseMoved(Point3d px) => this._px = px;

      protected virtual void PointClicked()
      {
        if (!this.IsPlaced)
        {
          this.IsPlaced = true;
        }
        else
        {
          this.IsComplete = true;
        }
      }

      /// <summary>
      /// Erases every entity of the definition, so only what Sketch draws next remains visible
      /// through the reference.
      /// </summary>
      protected virtual void clearTmp()
      {
        foreach (ObjectId objectId in this.def)
          (this.tr.GetObject(objectId, OpenMode.ForWrite) as Entity).Erase();
      }
   }
}
