using System.IO;

namespace Library
{
    public static class UserFile
    {
        /// <summary>Creates the folder that the file at <paramref name="path"/> goes in, when it is missing.</summary>
        public static void EnsurePathExist(string path)
        {
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
        }
    }
}
