using System.ComponentModel;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Konwerter identyfikatora IIP - rozwijalny; the summary text is the wrapper's ToString.
    /// </summary>
    public class IdentyfikatorIIPConverter : ExpandableObjectConverter
    {
    }
}
