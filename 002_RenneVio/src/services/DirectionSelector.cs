/*
 * Asks the user for two points in turn through PointSelector and exposes them, plus the vector
 * between them, as a direction. AskForDirection must return OK before StartPoint, EndPoint or
 * Direction hold user input. The first non-OK status, such as from a cancelled pick, stops the
 * sequence and is returned.
 */
using System.Windows.Forms;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;

namespace RenneVio.services
{
    public class DirectionSelector
    {
        string _startprompt;
        string _endprompt;

        public Point3d StartPoint;
        public Point3d EndPoint;

        public DirectionSelector(string startprompt, string endprompt)
        {
            _startprompt = startprompt;
            _endprompt = endprompt;
        }

        public ErrorStatus AskForDirection()
        {
            ErrorStatus es = AskForStartPoint();
            if (es != ErrorStatus.OK)
                return es;
            es = AskForSecondPoint();
            if (es != ErrorStatus.OK)
                return es;

            return ErrorStatus.OK;
        }

        private ErrorStatus AskForStartPoint()
        {
            PointSelector selection = new PointSelector(_startprompt);   
            ErrorStatus es = selection.Evaluate();
            if (es != ErrorStatus.OK)
                return es;
            StartPoint = selection.Selected;
            return ErrorStatus.OK;
        }

        private ErrorStatus AskForSecondPoint()
        {
            // StartPoint is passed to the second selector, so the first pick has to succeed before
            // this one runs.
            PointSelector selection = new PointSelector(_endprompt, StartPoint);
            ErrorStatus es = selection.Evaluate();
            if (es != ErrorStatus.OK)
                return es;
            EndPoint = selection.Selected;
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Vector from start to end: for example, start (1,2,0) and end (4,6,0) give (3,4,0).
        /// </summary>
        public Vector3d Direction => EndPoint - StartPoint;
    }
}
