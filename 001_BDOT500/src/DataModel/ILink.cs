/*
 * Link attributes as settable properties: href and type strings plus an owns flag.
 */
namespace BDOT500.DataModel
{
    public interface ILink
    {
        string href { get; set; }
        string type { get; set; }
        bool owns { get; set; }
    }
}
