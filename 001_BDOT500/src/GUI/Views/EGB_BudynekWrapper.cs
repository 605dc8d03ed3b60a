/*
 * Exposes a building feature's fields as PropertyGrid properties, reading and writing the model
 * object that the base wrapper holds in _obiekt. Most setters assign the new value into the model
 * and then pass the model to Update. List properties hand out the model's own list instances.
 * NumerKWListConverter turns a list of land-register numbers into a one-line summary plus one
 * editable child row per entry, and each row is a NumerKWPropertyDescriptor that reads and writes
 * the same list by index. A static table supplies the one-letter code and label used by
 * GetDisplayName.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using static BDOT500.GUI.Views.EGB_KonturKlasyfikacyjnyWrapper;
using static BDOT500.GUI.Views.EGB_KonturUzytkuGruntowegoWrapper;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Wrapper dla budynku - wyświetla szczegółowe informacje w PropertyGrid
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_BudynekWrapper : EGB_ObiektWrapperBase
    {
        /// <summary>
        /// Re-cast on every access. Every accessor below assumes _obiekt is an EGB_Budynek; for any
        /// other type the cast yields null and the first dereference throws.
        /// </summary>
        private EGB_Budynek budynek => _obiekt as EGB_Budynek;

        /// <summary>
        /// All state lives in the base wrapper. This class adds only the static descriptions table.
        /// </summary>
        public EGB_BudynekWrapper(KeyValuePair<string, FeatureBase> feature)
            : base(feature)
        {
        }

        [Category("Budynek")]
        [DisplayName("Identyfikator budynku")]
        [Description("Identyfikator budynku")]
        public string IdBudynku
        {
            get { return budynek.idBudynku; }
            // The value is stored in the model before Update is called, so Update receives the
            // already changed object.
            set { budynek.idBudynku = value; Update(budynek); }
        }

        [Category("Budynek")]
        [DisplayName("Rodzaj według KST")]
        [Description("Rodzaj budynku według Klasyfikacji Środków Trwałych")]
        public RodzajWgKST RodzajWgKST
        {
            get { return budynek.rodzajWgKST; }
            set { budynek.rodzajWgKST = value; Update(budynek); }
        }

        [Category("Budynek")]
        [DisplayName("Liczba kondygnacji nadziemnych")]
        [Description("Liczba kondygnacji nadziemnych")]
        public int LiczbaKondygnacjiNadziemnych
        {
            get { return budynek.liczbaKondygnacjiNadziemnych; }
            set { budynek.liczbaKondygnacjiNadziemnych = value; Update(budynek); }
        }

        [Category("Budynek")]
        [DisplayName("Liczba kondygnacji podziemnych")]
        [Description("Liczba kondygnacji podziemnych")]
        public int LiczbaKondygnacjiPodziemnych
        {
            get { return budynek.liczbaKondygnacjiPodziemnych; }
            set { budynek.liczbaKondygnacjiPodziemnych = value; Update(budynek); }
        }

        [Category("Powierzchnie")]
        [DisplayName("Powierzchnia zabudowy")]
        [Description("Powierzchnia zabudowy")]
        [TypeConverter(typeof(AreaConverter))]
        public Area PowZabudowy
        {
            // Getter only, so the grid shows this area as read-only; AreaConverter supplies its
            // text form.
            get { return budynek.powZabudowy; }
        }

        [Category("Powierzchnie")]
        [DisplayName("Łączna pow. użytkowa lokali wyodrębnionych")]
        [Description("Łączna powierzchnia użytkowa lokali wyodrębnionych")]
        [TypeConverter(typeof(AreaConverter))]
        public Area LacznaPowUzytkowaLokaliWyodrebnionych
        {
            get { return budynek.lacznaPowUzytkowaLokaliWyodrebnionych; }
        }

        [Category("Powierzchnie")]
        [DisplayName("Łączna pow. użytkowa lokali niewyodrębnionych")]
        [Description("Łączna powierzchnia użytkowa lokali niewyodrębnionych")]
        [TypeConverter(typeof(AreaConverter))]
        public Area LacznaPowUzytkowaLokaliNiewyodrebnionych
        {
            get { return budynek.lacznaPowUzytkowaLokaliNiewyodrebnionych; }
        }

        [Category("Powierzchnie")]
        [DisplayName("Łączna pow. użytkowa pomieszczeń przynależnych")]
        [Description("Łączna powierzchnia użytkowa pomieszczeń przynależnych")]
        [TypeConverter(typeof(AreaConverter))]
        public Area LacznaPowUzytkowaPomieszczenPrzynaleznych
        {
            get { return budynek.lacznaPowUzytkowaPomieszczenPrzynaleznych; }
        }

        [Category("Dokumenty i księgi")]
        [DisplayName("Dokument własności")]
        [Description("Dokument własności")]
        [TypeConverter(typeof(StringListConverter))]
        [Editor(typeof(StringListEditor), typeof(UITypeEditor))]
        public List<string> DokumentyWlasnosci
        {
            // Returns the model's own list object, so changes made to it in place reach the
            // building without passing through the setter or Update.
            get { return budynek.dokumentWlasnosci; }
            set { budynek.dokumentWlasnosci = value; Update(budynek); }
        }
        [Category("Dokumenty i księgi")]
        [DisplayName("Numery ksiąg wieczystych")]
        [Description("Lista numerów ksiąg wieczystych")]
        [TypeConverter(typeof(NumerKWListConverter))]
        [Editor(typeof(StringListEditor), typeof(UITypeEditor))]
        public List<string> NumerKW
        {
            // NumerKWListConverter shows a summary and expands into one row per number. Those rows
            // write into this same list instance.
            get { return budynek.numerKW; }
            set { budynek.numerKW = value; Update(budynek); }
        }

        [Category("Budynek")]
        [DisplayName("Dodatkowe informacje")]
        [Description("Dodatkowe informacje")]
        public string DodatkoweInformacje
        {
            get { return budynek.dodatkoweInformacje; }
            set { budynek.dodatkoweInformacje = value; Update(budynek); }
        }

        [Category("Powiązania")]
        [DisplayName("Działki zabudowane")]
        [Description("Lista działek zabudowanych")]
        [TypeConverter(typeof(FeatureListConverter))]
        [Editor(typeof(LinkListEditor), typeof(UITypeEditor))]
        public List<Link> DzialkaZabudowana
        {
            // Links to plots are edited through LinkListEditor and shown as a feature list by
            // FeatureListConverter.
            get { return budynek.dzialkaZabudowana; }
            set { budynek.dzialkaZabudowana = value; }
        }

        [Category("Powiązania")]
        [DisplayName("Adresy budynku")]
        [Description("Lista adresów budynku")]
        [TypeConverter(typeof(FeatureListConverter))]
        [Editor(typeof(LinkListEditor), typeof(UITypeEditor))]
        public List<Link> AdresyBudynku
        {
            get { return budynek.adresyBudynku; }
            set { budynek.adresyBudynku = value; Update(budynek); }
        }

        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria budynku")]
        [TypeConverter(typeof(MultiSurfaceConverter))]
        public MultiSurface Geometria
        {
            // The as-cast returns null when the stored geometry is not a MultiSurface, and the
            // grid then shows no value.
            get { return budynek.geometria as MultiSurface; }
            set { budynek.geometria = value; }
        }

        public override string ToString()
        {
            // Built from the wrapper properties, so it reads the same model fields the grid shows.
            return $"Budynek: {IdBudynku} | Rodzaj: {RodzajWgKST} | Kondygnacje: {LiczbaKondygnacjiNadziemnych}";
        }

        /// <summary>
        /// Static table shared by all instances, mapping a building kind to a one-letter code and a
        /// readable label.
        /// </summary>
        static Dictionary<RodzajWgKST, (string, string)> descriptions = new Dictionary<RodzajWgKST, (string, string)>()
        {
            { RodzajWgKST.Mieszkalny, ("m", "Budynek mieszkalny") },
            { RodzajWgKST.ProdukcyjnyUslugowyIGospodarczy, ("g", "Budynek produkcyjny uslugowy i gospodarczy") },
            { RodzajWgKST.TransportuILacznosci, ("t", "Transportu i łączności") },
            { RodzajWgKST.OswiatyNaukiIKulturyOrazSportu, ("k","Oswiaty nauki i kultury oraz sportu") },
            { RodzajWgKST.SzpitalaIInneBudynkiOpiekiZdrowotnej, ("z", "Szpital i inne budynki opieki zdrowotnej") },
            { RodzajWgKST.Biurowy, ("b", "Biurowy") },
            { RodzajWgKST.HandlowoUslugowy, ("h", "Handlowo uslugowy") },
            { RodzajWgKST.Przemyslowy, ("p", "Przemysłowy") },
            { RodzajWgKST.ZbiornikSilosIBudynekMagazynowy, ("s","Zbiornik silos i budynek magazynowy") },
            { RodzajWgKST.BudynekNiemieszkalny, ("i", "Budynek niemieszkalny") },
        };

        public override string GetDisplayName()
        {
            // For example, Mieszkalny gives "m - Budynek mieszkalny". A kind that is not in the
            // table falls back to the enum name alone.
            return descriptions.ContainsKey(RodzajWgKST) ? $"{descriptions[RodzajWgKST].Item1} - {descriptions[RodzajWgKST].Item2}" : $"{RodzajWgKST.ToString()}"; ;
        }

        public override string GetDescription()
        {
            return $"Budynek";
        }

        [Browsable(false)]
        public override string Category => "Budynek";
    }

    /// <summary>
    /// TypeConverter dla List<string> (numery KW) - wyświetla jako tekst
    /// </summary>
    public class NumerKWListConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Only string targets are claimed here; every other target type is decided by the base
            // converter.
            if (destinationType == typeof(string))
                return true;
            return base.CanConvertTo(context, destinationType);
        }
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // The pattern match binds only non-null lists, so a null value skips this branch and
            // goes to base conversion.
            if (destinationType == typeof(string) && value is List<string> lista)
            {
                if (lista == null || lista.Count == 0)
                    return "(brak numerów KW)";
                if (lista.Count == 1)
                    return lista[0];
                // At most three numbers are listed. For example, [A, B, C, D] gives "4 numerów KW:
                // A, B, C...", and [A, B] gives "2 numerów KW: A, B".
                return $"{lista.Count} numerów KW: {string.Join(", ", lista.Take(3))}{(lista.Count > 3 ? "..." : "")}";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // Always reports child properties, which is what makes the list row expandable.
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            if (value is List<string> lista)
            {
                var properties = new List<PropertyDescriptor>();
                // One descriptor per current index. All of them share the list reference, so they
                // see later edits to it.
                for (int i = 0; i < lista.Count; i++)
                {
                    properties.Add(new NumerKWPropertyDescriptor(lista, i));
                }
                return new PropertyDescriptorCollection(properties.ToArray());
            }
            return base.GetProperties(context, value, attributes);
        }
    }

    /// <summary>
    /// PropertyDescriptor dla pojedynczego numeru KW
    /// </summary>
    internal class NumerKWPropertyDescriptor : PropertyDescriptor
    {
        private List<string> _lista;
        private int _index;

        /// <summary>
        /// The base name "KW_{index}" keeps each row's name distinct. No attributes are passed.
        /// </summary>
        public NumerKWPropertyDescriptor(List<string> lista, int index)
            : base($"KW_{index}", null)
        {
            _lista = lista;
            _index = index;
        }

        /// <summary>
        /// Shown one-based: index 0 appears as "Numer KW [1]".
        /// </summary>
        public override string DisplayName => $"Numer KW [{_index + 1}]";
        public override string Description => $"Numer księgi wieczystej {_index + 1}";
        public override Type ComponentType => typeof(List<string>);
        public override bool IsReadOnly => false;
        public override Type PropertyType => typeof(string);
        public override bool CanResetValue(object component) => false;

        public override object GetValue(object component)
        {
            // Checked on every read because the list may have shrunk since the descriptor was
            // built; a stale index yields null rather than throwing.
            if (_index >= 0 && _index < _lista.Count)
                return _lista[_index];
            return null;
        }

        public override void ResetValue(object component) { }

        public override void SetValue(object component, object value)
        {
            // Non-string values and out-of-range indexes are ignored silently. Otherwise the
            // element is replaced in place in the shared list.
            if (_index >= 0 && _index < _lista.Count && value is string)
                _lista[_index] = (string)value;
        }

        /// <summary>
        /// CanResetValue is false and ResetValue does nothing, so the grid offers no reset and
        /// never treats the value as changed for serialization.
        /// </summary>
        public override bool ShouldSerializeValue(object component) => false;
        public override string Category => "Numery KW";
    }

    /// <summary>
    /// Pomocniczy wrapper dla listy numerów KW
    /// </summary>
    [TypeConverter(typeof(NumerKWListConverter))]
    public class NumerKWListWrapper
    {
        private List<string> _lista;

        public NumerKWListWrapper(List<string> lista)
        {
            // A null list is replaced by a new empty one, so Count and ToString never meet null.
            _lista = lista ?? new List<string>();
        }

        [Browsable(false)]
        public List<string> Lista => _lista;

        [Browsable(false)]
        public int Count => _lista.Count;

        public override string ToString()
        {
            if (_lista == null || _lista.Count == 0)
                return "(brak numerów KW)";
            if (_lista.Count == 1)
                return _lista[0];
            // Unlike the converter's summary, this text gives only the count, without any numbers.
            // For example, three entries give "3 numerów KW".
            return $"{_lista.Count} numerów KW";
        }
    }
}
