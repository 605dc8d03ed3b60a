namespace Library
{
    /// <summary>Writes log messages to wherever the concrete logger sends them.</summary>
    public abstract class Logger
    {
        public abstract void Print(string message);
    }
}
