/*
 * Base for PRG wrappers that adds the "additional information" field shared by every
 * PRG_OgolnyObiekt as an editable grid property, writing the value and then calling Update. It
 * also supplies a hidden default category name that subclasses may override.
 */
using BDOT500.DataModel.PRG;
using System.Collections.Generic;
using System.ComponentModel;

namespace BDOT500.GUI
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class PRG_WrapperBase : FeatureWrapperBase
    {
        /// <summary>
        /// The as-cast is null when Feature is not a PRG_OgolnyObiekt, so DodatkoweInformacje then
        /// has no object to read or write.
        /// </summary>
        protected PRG_OgolnyObiekt obiekt => Feature as PRG_OgolnyObiekt;

        protected PRG_WrapperBase(KeyValuePair<string, DataModel.FeatureBase> feature) : base(feature)
        {
        }

        [Category("Dodatkowe")]
        [DisplayName("Dodatkowe informacje")]
        public string DodatkoweInformacje
        {
            get => obiekt.dodatkoweInformacje;
            set
            {
                obiekt.dodatkoweInformacje = value;
                Update(obiekt);
            }
        }

        [Browsable(false)]
        public override string Category => "Państwowy Rejestr Granic";
    }
}
