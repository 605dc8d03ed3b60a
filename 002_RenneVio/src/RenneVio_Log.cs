/*
 * Writes plug-in messages through a ZWLibrary command logger. One handler reports a missing
 * template with its block name and file path. Exception prints an empty line, then the message.
 */
using System;
using Library.Exceptions;

namespace RenneVio
{
    public class RenneVio_Log
    {
        private Library.Logger _log;

        public RenneVio_Log()
        {
            _log = new ZWLibrary.Logger_Command();
        }

        internal void TemplateNotFound(object sender, EventArgs e)
        {
            var args = e as TemplateNotFoundEventArgs;
            _log.Print("Template not found: " + args.blockName + " on file: " + args.path);
        }

        internal void Exception(System.Exception ex)
        {
            _log.Print(Environment.NewLine);
            _log.Print(ex.Message);
        }
    }
}
