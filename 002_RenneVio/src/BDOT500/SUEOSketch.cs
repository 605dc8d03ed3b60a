/*
 * Uses every LampSketch behaviour unchanged and adds no members.
 */
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    internal class SUEOSketch : LampSketch
    {
    }
}
