using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using System.Collections.Generic;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Wrapper dla Ogólny Obiekt (GES_OgolnyObiekt)
    /// Klasa abstrakcyjna - bazowa dla sieci, urządzeń i przyłączy
    /// </summary>
    public abstract class GES_OgolnyObiektWrapper : FeatureWrapperBase
    {
        /// <summary>
        /// Casts on every access; a feature of another type yields null.
        /// </summary>
        protected GES_OgolnyObiekt _obiekt => _feature.Value as GES_OgolnyObiekt;

        public GES_OgolnyObiektWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature)
        {
        }
    }
}
