/*
 * Holds a single resource string, which is empty when the constructor gets no argument.
 */
namespace BDOT500.DataModel.CI
{
    public class OnlineResource
    {
        public string resource;

        public OnlineResource(string r = "") { this.resource = r; }
    }
}
