/*
 * Declares an empty internal class Enums with no members.
 */
namespace BDOT500.DataModel.RCN{
    class Enums
    {
    }
}
