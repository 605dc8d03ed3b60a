/*
 * Wraps a plain OT_ObiektBDOT500 feature and adds only a fixed category and a one-line summary
 * built from its Zrodlo.
 */
using BDOT500.DataModel;
using System.ComponentModel;

namespace BDOT500.GUI
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GenericOT_ObiektBDOT500Wrapper : OT_ObiektBDOT500WrapperBase
    {
        public GenericOT_ObiektBDOT500Wrapper(System.Collections.Generic.KeyValuePair<string, BDOT500.DataModel.FeatureBase> feature)
            : base(feature)
        {
        }

        public override string ToString()
        {
            // string.Format renders a null Zrodlo as empty text, which gives "Obiekt BDOT500 |
            // Źródło: ".
            return string.Format("Obiekt BDOT500 | Źródło: {0}", Zrodlo);
        }

        [Browsable(false)]
        public override string Category => "Obiekt BDOT500";
    }
}
