namespace License
{
    /// <summary>
    /// A licence of the plug-in: a command runs only while the licence set for it is active.
    /// </summary>
    public abstract class ILicense
    {
        public abstract bool IsActive();
    }
}
