/*
 * Contract for objects that expose one read-only message string.
 */
namespace RenneVio.services
{
    public interface TextProvider
    {
        string Message { get; }
    }
}
