/*
 * An interface with no members, so implementing it needs no code.
 */
namespace BDOT500.DataModel.GESUT
{
    public interface IGESUT_Feature
    {
    }
}
