/*
 * Colour decorator with the fixed components 0, 0, 0 (black), added by the EGIB polygon and label
 * decorators.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    class DeEGIBColor : DeColor
    {
        public DeEGIBColor() : base(0,0,0) { }
    }
}
