/*
 * Requires a single settable string property named Referenced.
 */
using BDOT500.DataModel.Geometry;

namespace BDOT500.DataModel
{
    public interface IReferencable
    {
        string Referenced { get; set; }
    }
}
