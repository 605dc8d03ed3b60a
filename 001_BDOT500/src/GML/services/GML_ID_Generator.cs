/*
 * Contract with one method, Create, which takes no arguments and returns a string.
 */
using BDOT500.DataModel;
using System.IO.Compression;

namespace BDOT500.GML.services
{
    public interface GML_ID_Generator
    {
        string Create();
    }
}
