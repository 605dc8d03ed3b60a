/*
 * Serves as the base for device wrappers and adds the shape and geometry properties shared by
 * GES_UrzadzenieZwiazaneZPrzewodami features. Subclasses add their own device-kind property and
 * labels.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;
using System.ComponentModel;

namespace BDOT500.GUI.Views
{
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public abstract class GES_UrzadzenieZwiazaneZPrzewodamiWrapper : GES_ObiektGESUTWrapperBase
    {
        /// <summary>
        /// Subclasses use this protected as-cast to read the shape; it is null if _obiekt is
        /// another type.
        /// </summary>
        protected GES_UrzadzenieZwiazaneZPrzewodami urzadzenie => _obiekt as GES_UrzadzenieZwiazaneZPrzewodami;

        public GES_UrzadzenieZwiazaneZPrzewodamiWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature) { }

        [Category("Urządzenie")]
        [DisplayName("Kształt urządzenia")]
        [Description("Kształt urządzenia")]
        [TypeConverter(typeof(GES_KsztaltUrzadzConverter))]
        public GES_KsztaltUrzadz? KsztaltUrzadzenia
        {
            get => urzadzenie.ksztaltUrzadzenia;
            set
            {
                // Null is a valid shape and makes the subclasses' ToString leave out the " | "
                // suffix. The value is stored first, then the object is passed to Update.
                urzadzenie.ksztaltUrzadzenia = value;
                Update(urzadzenie);
            }
        }

        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria urządzenia")]
        [TypeConverter(typeof(GeometryConverter))]
        public GeometryBase Geometria
        {
            get => urzadzenie.geometria;
            set
            {
                // Unlike the shape setter, this assigns without calling Update.
                urzadzenie.geometria = value;
            }
        }
    }
}
