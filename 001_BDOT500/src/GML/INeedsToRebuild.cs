/*
 * Internal contract with one parameterless Rebuild method that returns nothing.
 */
using System.IO.Compression;

namespace BDOT500.GML
{
    interface INeedsToRebuild
    {
        void Rebuild();
    }
}
