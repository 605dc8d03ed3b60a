/*
 * An empty marker interface with nothing for implementers to provide.
 */
namespace BDOT500.DataModel.EGIB
{
    public interface IEGB_Podmiot
    {
    }
}
