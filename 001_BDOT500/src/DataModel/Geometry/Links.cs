/*
 * Small interfaces that let code read or set a feature's reference string, main geometry or
 * direction polyline without knowing its concrete class.
 */
using BDOT500.Services;

namespace BDOT500.DataModel.Geometry
{
    public interface IReferencable
    {
        string Referenced
        {
            get;set;
        }
    }
    public interface IGeometrable
    {
        GeometryBase geometria
        {
            get;set;
        }
    }

    public interface IDirectionable
    {
        GeometryBase poliliniaKierunkowa
        {
            get; set;
        }
    }
}
