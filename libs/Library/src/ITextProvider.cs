namespace Library
{
    /// <summary>Gives the user-facing text stored under an ID.</summary>
    public interface ITextProvider
    {
        string get(string id);
    }
}
