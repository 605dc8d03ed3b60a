/*
 * Adapts a graphic-presentation feature for a property grid. Each public property reads and writes
 * straight through to the PrezentacjaGraficzna held in the wrapped key/value pair, so edits in the
 * grid change the data model at once. The attributes supply grid categories, labels, descriptions,
 * converters and an editor. ToString, GetDisplayName and GetDescription build list text from the
 * same fields.
 */
using System.Collections.Generic;
using System.ComponentModel;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using System.Drawing.Design;

namespace BDOT500.GUI.Views
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PrezentacjaGraficznaWrapper : FeatureWrapperBase
    {
        /// <summary>
        /// Re-evaluated on every access. The as cast yields null when the pair's value is not a
        /// PrezentacjaGraficzna, and every property below then dereferences that null.
        /// </summary>
        private PrezentacjaGraficzna prezentacja => _feature.Value as PrezentacjaGraficzna;
        
        public PrezentacjaGraficznaWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature)
        {
        }

        [Category("Informacje podstawowe")]
        [DisplayName("ID")]
        [Description("Unikalny identyfikator prezentacji graficznej")]
        public string Id
        {
            get => prezentacja.id;
            set => prezentacja.id = value;
        }

        [Category("Informacje podstawowe")]
        [DisplayName("Kod obiektu")]
        [Description("Kod identyfikujący typ obiektu")]
        public string KodObiektu
        {
            get => prezentacja.kodObiektu;
            set => prezentacja.kodObiektu = value;
        }

        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Lista geometrii prezentacji graficznej")]
        [TypeConverter(typeof(GeometryContainerListConverter))]
        public List<GeometryBase> Geometria
        {
            get => prezentacja.geometrie;
            set => prezentacja.geometrie = value;
        }

        [Category("Transformacja")]
        [DisplayName("Kąt obrotu")]
        [Description("Kąt obrotu całej prezentacji graficznej")]
        public double? KatObrotu 
        {
            get => prezentacja.katObrotu;
            set => prezentacja.katObrotu = value;
        }

        [Category("Transformacja")]
        [DisplayName("Parametr przeskalowania")]
        [Description("Współczynnik skalowania całej prezentacji graficznej")]
        public double? ParametrPrzeskalowania
        {
            get => prezentacja.parametrPrzeskalowania;
            set => prezentacja.parametrPrzeskalowania = value;
        }

        [Category("Etykiety")]
        [DisplayName("Etykiety")]
        [Description("Lista etykiet związanych z prezentacją graficzną")]
        [TypeConverter(typeof(EtykietaCollectionConverter))]
        public EtykietaCollectionWrapper Etykiety
        {
            // A new EtykietaCollectionWrapper is built on each read. There is no setter, so the
            // grid cannot replace the label list itself.
            get => new EtykietaCollectionWrapper(prezentacja.etykiety);
        }

        [Category("Powiązania")]
        [DisplayName("Obiekt przedstawiany")]
        [Description("ID obiektu, który jest przedstawiany przez tę prezentację graficzną")]
        [Editor(typeof(Referenced_Editor), typeof(UITypeEditor))]
        public string ObiektPrzedstawiany
        {
            get => prezentacja.obiektPrzedstawiany.href;
            set => prezentacja.obiektPrzedstawiany = new Link(value, "simple", false);
        }

        public override string ToString()
        {
            // A null label list is counted as 0, giving, say, "Prezentacja graficzna | ID: x |
            // Etykiety: 0".
            return $"Prezentacja graficzna | ID: {Id} | Etykiety: {prezentacja.etykiety?.Count ?? 0}";
        }

        public override string GetDisplayName()
        {
            return $"{KodObiektu} | {Id} | Etykiety: {prezentacja.etykiety?.Count ?? 0}";
        }

        public override string GetDescription()
        {
            return ToString();
        }

        /// <summary>
        /// Hidden from the grid; it still groups the wrapper under this category name.
        /// </summary>
        [Browsable(false)]
        public override string Category => "Prezentacja graficzna";
    }
}
