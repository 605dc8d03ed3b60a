using System;

namespace Library
{
    /// <summary>Carries the path of the file the user chose.</summary>
    public class FileSelectedEventArgs : EventArgs
    {
        public FileSelectedEventArgs(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }
}
