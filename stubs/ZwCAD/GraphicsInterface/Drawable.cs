// Part of the ZWCAD stand-in (stubs/ZwCAD): base of the objects that can be drawn.
namespace ZwSoft.ZwCAD.GraphicsInterface
{
    public abstract class Drawable : ZwSoft.ZwCAD.Runtime.RXObject
    {
    }
}
