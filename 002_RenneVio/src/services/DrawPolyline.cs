/*
 * Builds a polyline from points the user clicks one after another. Each accepted point is raised
 * through PointSelected, whose handlers first add the point and then switch the prompt to the
 * next-point message with a rubber band from that point. Get keeps asking until the user cancels
 * or presses Enter, then returns the polyline's id.
 */
using System;
using RenneVio.Decorators;
using ZWLibrary;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Core = ZwSoft.ZwCAD.ApplicationServices.Core;

namespace RenneVio.services
{
    partial class DrawPolyline : EntityProvider
    {
        protected ObjectId _result;


        public Action<PointEventArgs> PointSelected;
        protected Document doc => Core.Application.DocumentManager.MdiActiveDocument;
        private string NextPrompt { get; }
        protected PromptPointOptions pxOpts { get; }
        public DrawPolyline(string startPrompt, string nextPrompt)
        {
            this.pxOpts = new PromptPointOptions("");
            // AllowNone lets Enter end input; AskForPoint treats it the same as a cancel.
            this.pxOpts.AllowNone = true;
            this.pxOpts.UseBasePoint = false;

            this.NextPrompt = nextPrompt;
            // Handlers run in subscription order: the point is added first, then the options are
            // updated for the next click.
            PointSelected += this.onPointSelected;
            PointSelected += this.updateGetPointOptions;

            this.pxOpts.Message = startPrompt;

        }

        public virtual ObjectId Get()
        {
            try
            {
                do
                {
                } while (this.AskForPoint() != PromptStatus.Cancel);

                // If no point was ever picked, _result is still ObjectId.Null.
                return _result;
            }
            catch (System.Exception ex)
            {
                ZWPrinter.Print(ex.Message);
                return ObjectId.Null;
            }
        }
        protected PromptStatus AskForPoint()
        {
            return AskForPoint(this.pxOpts);
        }
        protected PromptStatus AskForPoint(PromptPointOptions promptOptions)
        {
            var res = doc.Editor.GetPoint(promptOptions);
            if (res.Status == PromptStatus.Cancel || res.Status == PromptStatus.None)
                return PromptStatus.Cancel;

            PointSelected?.Invoke(new PointEventArgs(res.Value));
            return PromptStatus.OK;
        }
        void updateGetPointOptions(PointEventArgs e)
        {
            this.pxOpts.Message = NextPrompt;
            this.pxOpts.BasePoint = e.Point;
            this.pxOpts.UseBasePoint = true;
        }
        protected virtual void PolylineCreated(Transaction tr)
        {
        }

        void onPointSelected(PointEventArgs e)
        {
            this.addPoint(e.Point);
        }

        /// <summary>
        /// Starts a one-vertex polyline at the given point, records its id, and lets subclasses
        /// adjust it through PolylineCreated inside the same transaction.
        /// </summary>
        protected void createPolyline(Point3d px, Transaction tr)
        {
            var poli = new Polyline();
            poli.AddVertexAt(0, px.As2D(), 0, 0, 0);
            var res = poli.Add(tr);
            
            _result = poli.ObjectId;
            this.PolylineCreated(tr);

        }
        private static IZWLogger log = new RenneVioLogger_Command();

        /// <summary>
        /// The default appends: with 3 vertices the new one goes at index 3.
        /// </summary>
        protected virtual int getPositionToInsertPoint(Polyline poligon)
        {
            return poligon.NumberOfVertices;
        }
    }
}
