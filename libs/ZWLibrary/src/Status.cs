namespace ZWLibrary
{
    /// <summary>Error codes of the library's own, outside the range of ErrorStatus (cast to it where one is needed).</summary>
    public enum Status
    {
        NullDrawer = 10001,
        SystemException = 10002,
    }
}
