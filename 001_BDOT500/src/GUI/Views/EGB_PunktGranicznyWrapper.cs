/*
 * Maps the attribute fields of an EGB_PunktGraniczny onto grid properties, on top of the shared
 * EGIB ones. Each attribute setter writes its field and then hands the point to Update, while the
 * geometry setter assigns directly. Enum-typed properties are shown through dedicated
 * TypeConverter classes. ToString and GetDisplayName build labels from the identifier and the
 * stabilisation code.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Wrapper dla Punkt graniczny (EGB_PunktGraniczny)
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_PunktGranicznyWrapper : EGB_ObiektWrapperBase
    {
        /// <summary>
        /// This is null when the wrapped value is an EGIB object of another type, and every
        /// property here then throws.
        /// </summary>
        private EGB_PunktGraniczny punkt => _obiekt as EGB_PunktGraniczny;

        public EGB_PunktGranicznyWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature)
        {
        }

        // ===== ATRYBUTY =====

        [Category("Punkt graniczny")]
        [DisplayName("Identyfikator punktu")]
        [Description("Identyfikator punktu granicznego")]
        public string IdPunktu
        {
            get => punkt.idPunktu;
            set
            {
                punkt.idPunktu = value;
                Update(punkt);
            }
        }

        [Category("Punkt graniczny")]
        [DisplayName("Sposób pozyskania")]
        [Description("Sposób pozyskania punktu")]
        [TypeConverter(typeof(EGB_SposobPozyskaniaConverter))]
        public EGB_SposobPozyskania? SposobPozyskania
        {
            // The property is nullable, so the point can carry no acquisition method at all; the
            // converter on the attribute controls how values are shown and entered in the grid.
            get => punkt.sposobPozyskania;
            set
            {
                punkt.sposobPozyskania = value;
                Update(punkt);
            }
        }

        [Category("Punkt graniczny")]
        [DisplayName("Spełnienie warunków dokładnościowych")]
        [Description("Spełnienie warunków dokładnościowych")]
        [TypeConverter(typeof(EGB_SpelnienieWarunkowDokladnosciowychConverter))]
        public EGB_SpelnienieWarunkowDokladnosciowych SpelnienieWarunkowDokladnosciowych
        {
            // Unlike SposobPozyskania, this enum property is not nullable, so the grid can never
            // clear it to an empty value.
            get => punkt.spelnienieWarunkowDokladnosciowych;
            set
            {
                punkt.spelnienieWarunkowDokladnosciowych = value;
                Update(punkt);
            }
        }

        [Category("Punkt graniczny")]
        [DisplayName("Rodzaj stabilizacji")]
        [Description("Kod stabilizacji punktu")]
        [TypeConverter(typeof(EGB_KodStabilizacjiConverter))]
        public EGB_KodStabilizacji RodzajStabilizacji
        {
            // The write order is the same as for the other attributes: the field is set first, so
            // Update receives the point with the new code.
            get => punkt.rodzajStabilizacji;
            set
            {
                punkt.rodzajStabilizacji = value;
                Update(punkt);
            }
        }

        [Category("Punkt graniczny")]
        [DisplayName("Oznaczenie w materiale źródłowym")]
        [Description("Oznaczenie w materiale źródłowym")]
        public string OznWMaterialeZrodlowym
        {
            get => punkt.oznWMaterialeZrodlowym;
            set
            {
                punkt.oznWMaterialeZrodlowym = value;
                Update(punkt);
            }
        }

        [Category("Punkt graniczny")]
        [DisplayName("Numer operatu technicznego")]
        [Description("Numer operatu technicznego")]
        public string NumerOperatuTechnicznego
        {
            get => punkt.numerOperatuTechnicznego;
            set
            {
                punkt.numerOperatuTechnicznego = value;
                Update(punkt);
            }
        }

        [Category("Punkt graniczny")]
        [DisplayName("Dodatkowe informacje")]
        [Description("Dodatkowe informacje")]
        public string DodatkoweInformacje
        {
            get => punkt.dodatkoweInformacje;
            set
            {
                punkt.dodatkoweInformacje = value;
                Update(punkt);
            }
        }

        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria punktu granicznego")]
        [TypeConverter(typeof(PointConverter))]
        public GeometryBase Geometria
        {
            // Because the property is typed as GeometryBase, the setter accepts any geometry
            // subtype; PointConverter affects only how the value is displayed.
            get => punkt.geometria;
            set => punkt.geometria = value;
        }

        // ===== HELPER METHODS =====

        public override string ToString()
        {
            // Interpolation formats the stabilisation code by its enum member name, not through
            // EGB_KodStabilizacjiConverter, and a null or empty identifier leaves an empty slot,
            // giving two spaces between "Punkt graniczny:" and "|".
            return $"Punkt graniczny: {IdPunktu} | Stabilizacja: {RodzajStabilizacji}";
        }

        public override string GetDisplayName()
        {
            // Uses the identifier when one is present, otherwise the fixed class label; null and
            // empty both count as absent.
            if (!string.IsNullOrEmpty(IdPunktu))
                return IdPunktu;
            return "Punkt graniczny";
        }

        public override string GetDescription()
        {
            // Returns a constant that does not depend on any attribute of the point.
            return "Punkt graniczny";
        }
        /// <inheritdoc/>
        [Browsable(false)]
        public override string Category => "Punkt graniczny";
    }
}
