/*
 * A drawn-entity switch whose shape comes from a rectangle drawer built from the given symbol
 * parameters and texts; prompting and drawing are left to its base class.
 */
using Library;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.model;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.DataModel;

namespace RenneVio.Commands
{
    class Gis_cmd_Rectangle : Gis_cmd_Drawn_Entity_Switch
    {
        public Gis_cmd_Rectangle(string kword, Decorator decorator, ITextProvider ts, DrawRectangle.RectangleSymbolParams rectParams)
            : base(kword, decorator, ts)
        {
            drawer = new DrawRectangle(rectParams, ts);
        }
    }
}
