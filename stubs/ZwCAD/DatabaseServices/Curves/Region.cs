// Part of the ZWCAD stand-in (stubs/ZwCAD): a plain replacement for the ZWCAD .NET API, which can't be had here.
namespace ZwSoft.ZwCAD.DatabaseServices
{
    /// <summary>A bounded planar area. The plug-ins only name the type.</summary>
    public class Region : Entity { }
}
