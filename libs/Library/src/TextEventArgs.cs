using System;

namespace Library
{
    /// <summary>Carries one text with an event.</summary>
    public class TextEventArgs : EventArgs
    {
        public TextEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
