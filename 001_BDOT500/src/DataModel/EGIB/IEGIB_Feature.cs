/*
 * Declares a member-less interface that types can implement as a tag.
 */
namespace BDOT500.DataModel.EGIB
{
    public interface IEGIB_Feature
    {
    }
}
