using BDOT500.DataModel.EGIB;
using System.ComponentModel;

namespace BDOT500.GUI.Views
{
    // The enum type is fixed here, so the grid can also build these for a nullable property.
    public class EGB_SposobPozyskaniaConverter : EnumConverter
    {
        public EGB_SposobPozyskaniaConverter() : base(typeof(EGB_SposobPozyskania)) { }
    }

    public class EGB_SpelnienieWarunkowDokladnosciowychConverter : EnumConverter
    {
        public EGB_SpelnienieWarunkowDokladnosciowychConverter() : base(typeof(EGB_SpelnienieWarunkowDokladnosciowych)) { }
    }

    public class EGB_KodStabilizacjiConverter : EnumConverter
    {
        public EGB_KodStabilizacjiConverter() : base(typeof(EGB_KodStabilizacji)) { }
    }
}
