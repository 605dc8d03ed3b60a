using System;
using System.IO;

namespace ZWLibrary
{
    public interface IZWLogger
    {
        void Print(string message);
        void TransactionStarted(object sender, TransactionEventArgs e);
        void TransactionCommited(object sender, TransactionEventArgs e);
    }

    /// <summary>Logs to the command line of the active document.</summary>
    public class Logger_Command : Library.Logger, IZWLogger
    {
        public override void Print(string message)
        {
            ZWPrinter.Print(message);
        }

        public void TransactionStarted(object sender, TransactionEventArgs e)
        {
            Print("\nTransaction started");
        }

        public void TransactionCommited(object sender, TransactionEventArgs e)
        {
            Print("\nTransaction commited");
        }
    }

    /// <summary>A command-line logger that every instance silences at once through Mute.</summary>
    public class MuttableLogger_Command : Logger_Command
    {
        public static bool Mute;

        public override void Print(string message)
        {
            if (Mute) return;
            base.Print(message);
        }
    }

    /// <summary>Logs to a text file, one message a line, appended.</summary>
    public class Logger_TxtFile : Library.Logger
    {
        private readonly string _path;

        public Logger_TxtFile(string path)
        {
            _path = path;
        }

        public override void Print(string message)
        {
            File.AppendAllText(_path, message + Environment.NewLine);
        }
    }
}
