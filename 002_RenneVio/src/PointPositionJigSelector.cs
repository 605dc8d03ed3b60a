/*
 * Drag jigs for placing an entity. PointPositionJigSelector moves a block reference or MText to
 * the cursor. PointPositionAndRotationJigSelector adds a second stage that rotates it around the
 * placed point. The editor's Drag asks the sampler for the cursor point kept in m_tempPoint, then
 * calls Update to apply it. Block references also have their attributes laid out again on each
 * update through the transaction passed in, which must stay open for the whole drag.
 */
using ZWLibrary;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;


namespace RenneVio
{
    public class PointPositionJigSelector : JigMover
    {
        /// <summary>
        /// Opens the block record and attribute references during updates, so it must remain active
        /// while Drag runs.
        /// </summary>
        protected Transaction _tr;
        public PointPositionJigSelector(Entity ent, string message, Transaction tr)
            : base(ent)
        {
            this._tr = tr;
            Message = message;
        }


        public override bool Evaluate()
        {
            var ed = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor;
            // JigMover keeps the UCS in a static field, so it is refreshed from the current editor
            // before every drag.
            JigMover.ucs = ed.CurrentUserCoordinateSystem;


            PromptResult r = ed.Drag(this); // Start the jig and get the result

            // Only Cancel, None, Error or a null result count as not placed. Any other status,
            // such as OK, counts as placed.
            if (r == null) { return false; }
            if (r.Status == PromptStatus.Cancel) { return false; }
            if (r.Status == PromptStatus.None) { return false; }
            if (r.Status == PromptStatus.Error) { return false; }


            return true;
        }

        protected override bool Update()
        {
            return Move(m_tempPoint);
        }

        /// <summary>
        /// Entities other than BlockReference and MText stay where they are, yet the update still
        /// reports true.
        /// </summary>
        protected virtual bool Move(Point3d px)
        {
            if (Entity is BlockReference)
            {
                (Entity as BlockReference).Position = px;
                UpdateAttributesPosition();
            }
            else if (this.Entity is MText)
            {
                (Entity as MText).Location = px;
            }
            return true;
        }

        /// <summary>
        /// Each attribute reference is reset from its definition under the block's current
        /// transform, so it follows the block while keeping its own text.
        /// </summary>
        protected void UpdateAttributesPosition()
        {
            var br = Entity as BlockReference;
            ObjectId brec = br.BlockTableRecord;
            BlockTableRecord record = _tr.GetObject(brec, OpenMode.ForRead) as BlockTableRecord;

            if (br.AttributeCollection.Count > 0)
            {
                foreach (ObjectId id in br.AttributeCollection)
                {
                    var ar = _tr.GetObject(id, OpenMode.ForRead) as AttributeReference;
                    // The text is saved first because SetAttributeFromBlock copies the
                    // definition's properties, including its default text.
                    string s = ar.TextString;
                    var ad = record.GetAttribute(ar.Tag, _tr);
                    // Opened for read above and upgraded only here, just before it is changed.
                    ar.UpgradeOpen();
                    ar.SetAttributeFromBlock(ad, br.BlockTransform);
                    // Recomputes positions of aligned or fitted text after the transform.
                    ar.AdjustAlignment(br.Database);
                    ar.TextString = s;
                }
            }
        }
    }

    class PointPositionAndRotationJigSelector : PointPositionJigSelector
    {
        /// <summary>
        /// IsPlaced switches the jig from moving to rotating; IsComplete ends the Evaluate loop.
        /// </summary>
        private bool IsPlaced;
        private bool IsComplete;

        private string rotationPrompt;
        public PointPositionAndRotationJigSelector(Entity ent, string message, string rotationPrompt, Transaction tr)
            : base(ent, message, tr)
        {
            this.IsPlaced = false;
            this.IsComplete = false;
            this.rotationPrompt = rotationPrompt;
        }

        /// <summary>
        /// Moves the point if not IsPLaced, otherwise rotates.
        /// </summary>
        /// <returns></returns>
        protected override bool Update()
        {
            if (!this.IsPlaced)
            {
                return this.Move(m_tempPoint);
            }
            else
            {
                return this.Rotate(m_tempPoint);
            }
        }

        /// <summary>
        /// The angle runs from the placed position to the cursor point, measured by
        /// AngleCalculator.
        /// </summary>
        protected virtual bool Rotate(Point3d px)
        {
            if (Entity is BlockReference)
            {
                (Entity as BlockReference).Rotation = AngleCalculator.AngleOXInRadians(Position, px);
                UpdateAttributesPosition();
            }
            else if (this.Entity is MText)
            {
                (Entity as MText).Rotation = AngleCalculator.AngleOXInRadians(Position, px);
            }
            return true;
        }

        private Point3d Position
        {
            get
            {
                if (Entity is BlockReference)
                {
                    return (Entity as BlockReference).Position;
                }
                else if (Entity is MText)
                {
                    return (Entity as MText).Location;
                }
                // Other entity types fall back to the origin.
                return Point3d.Origin;
            }
        }

        /// <summary>
        /// Select point with an additional click: after the   first click the prompt
        /// changes to the next one
        /// </summary>
        /// <returns></returns>
        public override bool Evaluate()
        {
            var doc = ZwSoft.ZwCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            JigMover.ucs = doc.Editor.CurrentUserCoordinateSystem;
            Editor ed = doc.Editor;
            // Each Drag is one click: the first fixes the position and the second the rotation, so
            // the loop normally runs twice. Unlike the base Evaluate, a None or Error status still
            // counts as a click.
            while (!IsComplete)
            {
                PromptResult r = ed.Drag(this);
                if (r == null) { return false; }
                if (r.Status == PromptStatus.Cancel) { return false; }
                PointClicked();
            }
            return true;
        }

        protected virtual void PointClicked()
        {
            if (!IsPlaced)
            {
                IsPlaced = true;
                // The second Drag shows the rotation prompt.
                Message = rotationPrompt;
            }
            else
            {
                IsComplete = true;
            }
        }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            if (!IsPlaced)
            {
                PromptPointResult ppr = prompts.AcquirePoint(options);
                if (ppr.Status == PromptStatus.OK)
                {
                    // NoChange for an unchanged point keeps the jig from redrawing needlessly.
                    if (m_tempPoint == ppr.Value)
                        return SamplerStatus.NoChange;
                    else
                    {
                        MouseMoved(ppr.Value);
                        return SamplerStatus.OK;
                    }
                }
                else return SamplerStatus.Cancel;
            }
            else
            {

                // In the rotation stage the cursor is read as an angle around the placed position,
                // with the rubber band drawn from there.
                JigPromptAngleOptions jpao = new JigPromptAngleOptions(rotationPrompt);
                jpao.BasePoint = Position;
                jpao.UseBasePoint = true;
                
                PromptDoubleResult pdr = prompts.AcquireAngle(jpao);

                if (pdr.Status == PromptStatus.OK)
                {
                    // The angle is turned back into a point one unit from the base so Rotate can
                    // measure it again. For example, pi/2 gives Position + (0, 1, 0).
                    m_tempPoint = Position + Vector3d.XAxis.RotateBy(pdr.Value, Vector3d.ZAxis);
                    return SamplerStatus.OK;
                }
                else return SamplerStatus.Cancel;

            }
        }


        private void MouseMoved(Point3d px)
        {
            m_tempPoint = px;
        }
    }
}
