/*
 * Contract exposing a read-only file name and extension as strings.
 */
namespace BDOT500.ProjektMapy
{
    public interface IFileNameProvider
    {
        string Name { get; }
        string Extension { get; }
    }
}
