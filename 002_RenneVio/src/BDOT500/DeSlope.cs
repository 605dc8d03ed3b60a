/*
 * Abstract decorator that builds a slope symbol from two polylines, referenced by the ids Top and
 * Bottom. Decorate formats both lines with subclass decorators, generates slope lines between them
 * through SlopeLinesDrawer and formats each one. It then wraps all of these in a container and
 * runs the chain, whose block join tags the resulting block and saves data. Top and Bottom must be
 * set first, either by the two-entity Decorate or by the SetTop and SetBottom event handlers.
 * Those handlers also tag the picked lines.
 */
using System;
using BDOT500.DataModel.Geometry;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.services.Slope;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.ApplicationServices;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    internal abstract class DeSlope : Decorators.Decorators
    {
        public ObjectId Top;
        public ObjectId Bottom;
        /// <summary>
        /// Transaction taken from the last Decorate call and used by FormatTop, FormatBottom,
        /// SlopeLines and stepCalculator.
        /// </summary>
        private Transaction tr;

        protected string linpath;
        public DeItemsJoinAsBlock asBlock;
        public DeData data;
        /// <summary>
        /// Set only when the constructor got a polygon with an interior loop; otherwise
        /// stepCalculator builds one on demand.
        /// </summary>
        protected ISlopeStepCalculator _stepCalculator;

        /// <summary>
        /// Linie zbiorcze
        /// </summary>
        private ObjectIdCollection lines;
        
        #region Decorators
        protected abstract Decorator GetPerpDecorator();
        protected abstract Decorator GetTopDecorator();
        protected abstract Decorator GetBottomDecorator();
        #endregion
        #region constructor
        public DeSlope(string linpath, string kod, DeData data, Polygon polygon = null)
        {
            this.linpath = linpath;
            this.data = data;
            asBlock = new DeItemsJoinAsBlock(this, kod);
            asBlock.Add(new DeLayer("RenneVio_" + kod));
            Add(asBlock);
            // Handlers run in the order added, so the joined block is tagged with the slope marker
            // before data.Save runs.
            asBlock.DecorationComplete += addSlopeMarker;
            asBlock.DecorationComplete += data.Save;

            if (polygon != null && polygon.interior != null)
            {
                _stepCalculator = new SlopeCalculatorByInternalAndExternalLoop(polygon);
            }
        }
        #endregion
        #region eventHendling
        private void addSlopeMarker(object sender, EventArgs e)
        {
            EntityEventArgs ee = e as EntityEventArgs;
            // Tags the joined block with the generic slope marker; expects the event to carry
            // EntityEventArgs.
            new DeSlopeMarker().Decorate(ee.entity, ref ee.tr);
        }
        #endregion
        /// <summary>
        /// Formats the top line, then the bottom line, then draws and formats slope lines, stopping
        /// at the first non-OK status. Only after that are all items wrapped in a container and the
        /// whole chain, including the block join, applied.
        /// </summary>
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            this.tr = tr;

            ErrorStatus ret = FormatTop();
            if (ret != ErrorStatus.OK) return ret;
            ret = FormatBottom();
            if (ret != ErrorStatus.OK) return ret;
            ret = SlopeLines();
            if (ret != ErrorStatus.OK) return ret;
            DeContainer container = new DeContainer(items);
            Add(container);
            ret = base.Decorate(entity, ref tr);
            if (ret != ErrorStatus.OK) return ret;

            return ErrorStatus.OK;
        }

        /// <summary>
        /// Records both lines and draws slope lines only, without formatting the edges, adding a
        /// container or joining a block.
        /// </summary>
        public virtual ErrorStatus Decorate(Entity top, Entity bottom, ref Transaction tr)
        {
            Top = top.ObjectId;
            Bottom = bottom.ObjectId;
            this.tr = tr;

            ErrorStatus ret = SlopeLines();
            if (ret != ErrorStatus.OK)
                return ret;
            return ErrorStatus.OK;
        }

        private ErrorStatus SlopeLines()
        {
            ISlopeLinesProvider slopeLinesProvider = new SlopeLinesDrawer(Top,Bottom,tr,stepCalculator); 
            ErrorStatus ret = slopeLinesProvider.Evaluate();
            if (ret != ErrorStatus.OK) return ret;

            lines = slopeLinesProvider.Lines;
            Decorator perpFormat = GetPerpDecorator();
            
            foreach (ObjectId id in lines)
            {
                // Each generated line is opened for write and formatted by the subclass's
                // perpendicular decorator; a failure ends the loop.
                Entity line = tr.GetObject(id, OpenMode.ForWrite) as Entity;
                ret = perpFormat.Decorate(line, ref tr);
                if (ret != ErrorStatus.OK) return ret;
            }
            return ErrorStatus.OK;
        }

        protected virtual ISlopeStepCalculator stepCalculator
        {
            get
            {
                // Without a polygon-based calculator, a new SlopeStepCalculator is made on each
                // read from the current Top, Bottom and tr, so those must be set first.
                return _stepCalculator??(new SlopeStepCalculator(Top, Bottom, tr));
            }
        }
        /// <summary>
        /// Event handler for the picked top line. It stores the id, then tags the line with
        /// DeSlopeTopMarker in its own transaction on the active document and commits. Args that
        /// are not ObjectIdEventArgs leave Top unchanged.
        /// </summary>
        internal void SetTop(object sender, EventArgs e)
        {
            ObjectIdEventArgs oie = e as ObjectIdEventArgs;
            if (oie == null) return;
            Top = oie.id;
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                // A using variable is read-only and cannot be passed by ref, so the copy markTr
                // goes to Decorate.
                Transaction markTr = tr;
                Entity e1 = tr.GetObject(oie.id, OpenMode.ForWrite) as Entity;
                DeSlopeTopMarker topMarker = new DeSlopeTopMarker();
                topMarker.Decorate(e1, ref markTr);
                tr.Commit();
            }
        }

        /// <summary>
        /// Same as SetTop for the bottom line, tagged with DeSlopeBottomMarker.
        /// </summary>
        internal void SetBottom(object sender, EventArgs e)
        {
            ObjectIdEventArgs oie = e as ObjectIdEventArgs;
            if (oie == null) return;
            Bottom = oie.id;

            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                Entity entity = tr.GetObject(oie.id, OpenMode.ForWrite) as Entity;
                Transaction markTr = tr;
                DeSlopeBottomMarker marker = new DeSlopeBottomMarker();
                marker.Decorate(entity, ref markTr);
                tr.Commit();
            }
        }

        private ErrorStatus FormatTop()
        {
            Entity e = tr.GetObject(Top, OpenMode.ForWrite) as Entity;
            Decorator format = GetTopDecorator();
            return format.Decorate(e, ref tr);
        }
        private ErrorStatus FormatBottom()
        {
            Entity e = tr.GetObject(Bottom, OpenMode.ForWrite) as Entity;
            Decorator format = GetBottomDecorator();
            return format.Decorate(e, ref tr);
        }
        /// <summary>
        /// Slope line ids plus Top and Bottom, as placed in the container; this is meaningful only
        /// after SlopeLines has filled lines.
        /// </summary>
        public ObjectIdCollection items
        {
            get
            {
                ObjectIdCollection ret = new ObjectIdCollection();
                ret.Add(lines);
                ret.Add(Top);
                ret.Add(Bottom);
                return ret;
            }
        }
    }
}
