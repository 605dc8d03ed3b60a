using System;

namespace Library.Exceptions
{
    /// <summary>Names a block template that was neither in the drawing nor in its file.</summary>
    public class TemplateNotFoundEventArgs : EventArgs
    {
        public TemplateNotFoundEventArgs(string blockName, string path)
        {
            this.blockName = blockName;
            this.path = path;
        }

        public string blockName { get; private set; }
        public string path { get; private set; }
    }
}
