namespace ZWLibrary
{
    /// <summary>
    /// Makes the help of commands; the plug-in is given one from outside (PlugInApplication.SetHelp)
    /// and asks it for the help of each command it runs.
    /// </summary>
    public abstract class HelpFactory
    {
        public abstract CommandHelp newCommandHelp(string commandName);
    }

    /// <summary>The help of one command; Define makes it available for that command.</summary>
    public abstract class CommandHelp
    {
        public abstract void Define();
    }
}
