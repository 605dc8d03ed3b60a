/*
 * Polyline input limited to two clicks; cancelling either one returns ObjectId.Null, otherwise the
 * polyline id is returned.
 */
using System;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Library;
using ZwSoft.ZwCAD.ApplicationServices;
using System.Linq;
using ZWLibrary;

namespace RenneVio.services
{
    class DrawPolylineby2Points : DrawPolyline
    {
        public DrawPolylineby2Points(string startPrompt, string nextPrompt) : base(startPrompt, nextPrompt)
        {
        }


        public override ObjectId Get()
        {

            try
            {
                if(this.AskForFirstPoint() == PromptStatus.Cancel)
                    return ObjectId.Null;

                if(this.AskForSecondPoint() == PromptStatus.Cancel)
                    return ObjectId.Null;

                // lastPoint is the base point set by the second click, so this adds that point
                // once more after the two clicked ones.
                var zeroPx = new Point3d(lastPoint.ToArray());

                addPoint(zeroPx);

                return _result;
            }
            catch (System.Exception ex)
            {
                ZWPrinter.Print(ex.Message);
                return ObjectId.Null;
            }


        }
        
        PromptStatus AskForFirstPoint()
        {            
            return this.AskForPoint();
        }
        PromptStatus AskForSecondPoint()
        {
            return this.AskForPoint();
        }

        /// <summary>
        /// Follows the base point stored by updateGetPointOptions, that is the most recent click.
        /// </summary>
        Point3d lastPoint
        {
            get
            {
                return this.pxOpts.BasePoint;
            }
        }
    }
}
