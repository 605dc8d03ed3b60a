using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZwSoft.ZwCAD.Hosting;

namespace RenneVio.Tests
{
    /// <summary>Runs typed input through the ZWCAD host in this process, answering dialogs that open on the way.</summary>
    public static class HostHelper
    {
        /// <summary>Runs <paramref name="input"/>; while a form of type T is open, <paramref name="answer"/> acts on it.</summary>
        public static string Run<T>(string input, Action<T> answer) where T : Form
        {
            EventHandler onIdle = (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null) answer(form);
            };
            Application.Idle += onIdle;
            try
            {
                var output = new StringWriter();
                Host.Run(new StringReader(input), output);
                return output.ToString();
            }
            finally
            {
                Application.Idle -= onIdle;
            }
        }

        /// <summary>Runs <paramref name="input"/>, closing every window that opens; counts them.</summary>
        public static string Run(string input, out int windows)
        {
            int shown = 0;
            string output = Run<Form>(input, f => { shown++; f.Close(); });
            windows = shown;
            return output;
        }
    }
}
