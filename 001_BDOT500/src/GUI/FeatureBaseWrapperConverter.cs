using System.ComponentModel;

namespace BDOT500.GUI
{
    /// <summary>
    /// Lets the grid expand a FeatureBaseWrapper into its object and type rows.
    /// </summary>
    public class FeatureBaseWrapperConverter : ExpandableObjectConverter
    {
    }
}
