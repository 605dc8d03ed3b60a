/*
 * A command logger whose constructor sets the static Mute flag, so creating any instance mutes all
 * MuttableLogger_Command output; Print just forwards to the base.
 */
using ZWLibrary;

namespace RenneVio
{
    public class RenneVioLogger_Command : MuttableLogger_Command
    {
        public RenneVioLogger_Command()
        {
            MuttableLogger_Command.Mute = true;
        }

        public override void Print(string message)
        {
            base.Print(message);
        }
    }
}
