/*
 * Contract returning a boolean answer from Confirmed.
 */
namespace RenneVio.services
{
    public interface IEraseConfirmator
    {
        bool Confirmed();
    }
}
