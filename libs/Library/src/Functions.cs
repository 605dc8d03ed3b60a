namespace Library
{
    /// <summary>General helper functions (the parts only name the class).</summary>
    public static class Functions
    {
    }
}
