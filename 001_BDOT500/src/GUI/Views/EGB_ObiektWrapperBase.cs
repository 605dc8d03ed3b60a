/*
 * Exposes the shared fields of an EGIB object to a property grid, reading and writing straight
 * through to the EGB_OgolnyObiekt held as the value of the wrapped feature pair. Attributes from
 * System.ComponentModel group the properties into categories, set their captions and choose their
 * editors and converters. The link and link-list setters replace the field and then pass the
 * feature to the inherited Update, while the date setters assign the field directly. Derived
 * wrappers reuse _obiekt and cast it further to their own concrete types.
 */
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Drawing.Design;


namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Wrapper bazowy dla obiektów EGIB
    /// </summary>
    /// <remarks>
    /// Wszystkie właściwości zarządzane przez wrapper
    /// </remarks>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class EGB_ObiektWrapperBase : FeatureWrapperBase
    {
        /// <summary>
        /// Reinterprets the pair's value with as, so it is null when that value is not an
        /// EGB_OgolnyObiekt, and every property below then throws NullReferenceException; a wrapper
        /// of this kind must be built over an EGIB object.
        /// </summary>
        protected EGB_OgolnyObiekt _obiekt => _feature.Value as EGB_OgolnyObiekt;

        public EGB_ObiektWrapperBase(KeyValuePair<string, FeatureBase> feature) : base(feature)
        {
        }
        

        [Category("Identyfikacja")]
        [DisplayName("Identyfikator IIP")]
        [Description("Identyfikator infrastruktury informacji przestrzennej")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public EGB_IdentyfikatorIIPWrapper LocalID
        {
            // Each read builds a new wrapper around the current idIIP, which may still be null
            // before the first assignment.
            get => new EGB_IdentyfikatorIIPWrapper(_obiekt.idIIP);
            set
            {
                // The identifier object is created on the first write so that the three
                // assignments below have a target; later writes reuse the same instance.
                if (_obiekt.idIIP == null)
                {
                    _obiekt.idIIP = new EGB_IdentyfikatorIIP();
                }
                // A null value sets both text parts to empty strings and stamps wersjaId with the
                // current UTC time; for example, assigning null gives lokalnyId "", przestrzenNazw
                // "" and wersjaId equal to DateTime.UtcNow at that moment.
                _obiekt.idIIP.lokalnyId = value?.LokalnyId ?? "";
                _obiekt.idIIP.przestrzenNazw = value?.PrzestrzenNazw ?? "";
                _obiekt.idIIP.wersjaId = value?.WersjaId ?? DateTime.UtcNow;

            }
        }

        // ===== WERSJONOWANIE =====


        [Category("Wersjonowanie")]
        [DisplayName("Start obiektu")]
        [Description("Data początkowa obiektu")]
        [Editor(typeof(DataStartObiektEditor), typeof(UITypeEditor))]
        public DateTime StartObiekt
        {
            // Both start dates are plain DateTime and always hold a value, while the two end dates
            // below are nullable and can be cleared to null.
            get => _obiekt.startObiekt;
            set => _obiekt.startObiekt = value;
        }

        [Category("Wersjonowanie")]
        [DisplayName("Start wersji obiektu")]
        [Description("Data początkowa wersji obiektu")]
        [Editor(typeof(DataStartWersjaObiektEditor), typeof(UITypeEditor))]
        public DateTime StartWersjaObiekt
        {
            get => _obiekt.startWersjaObiekt;
            set => _obiekt.startWersjaObiekt = value;
        }

        [Category("Wersjonowanie")]
        [DisplayName("Koniec wersji obiektu")]
        [Description("Data końcowa wersji obiektu")]
        [Editor(typeof(DataKoniecWersjaObiektEditor), typeof(UITypeEditor))]
        public DateTime? KoniecWersjaObiekt
        {
            get => _obiekt.koniecWersjaObiekt;
            set => _obiekt.koniecWersjaObiekt = value;
        }

        [Category("Wersjonowanie")]
        [DisplayName("Koniec obiektu")]
        [Description("Data końcowa obiektu")]
        [Editor(typeof(DataKoniecObiektEditor), typeof(UITypeEditor))]
        public DateTime? KoniecObiekt
        {
            get => _obiekt?.koniecObiekt;
            set => _obiekt.koniecObiekt = value;
        }

        // ===== PODSTAWA PRAWNA =====

        [Category("Podstawa prawna")]
        [DisplayName("Operaty techniczne (wersja)")]
        [Description("Operaty techniczne będące podstawą utworzenia wersji obiektu")]
        [TypeConverter(typeof(FeatureListConverter))]
        [Editor(typeof(LinkListEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_OperatTechniczny), "EGB_OperatTechniczny")]
        public List<Link> OperatyTechniczne2
        {
            // The getter returns the model's own list, so changes made to that list alter the
            // model directly; the setter replaces the reference first and only then passes the
            // whole feature to Update, so Update sees the new list.
            get => _obiekt.operatTechniczny2;
            set
            {
                _obiekt.operatTechniczny2 = value;
                Update(_feature.Value);
            }
        }

        [Category("Podstawa prawna")]
        [DisplayName("Dokumenty (wersja)")]
        [Description("Dokumenty będące podstawą utworzenia/zmiany obiektu")]
        [TypeConverter(typeof(FeatureListConverter))]
        [Editor(typeof(LinkListEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_Dokument), "EGB_Dokument")]
        public List<Link> Dokumenty2
        {
            // Follows the same pattern as OperatyTechniczne2, with EGB_Dokument given to the
            // selection attribute.
            get => _obiekt.dokument2;
            set
            {
                _obiekt.dokument2 = value;
                Update(_feature.Value);
            }
        }

        [Category("Podstawa prawna")]
        [DisplayName("Podstawa utworzenia wersji")]
        [Description("Zmiana będąca podstawą utworzenia bieżącej wersji obiektu")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(LinkEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_Zmiana), "EGB_Zmiana")]
        public Link PodstawaUtworzeniaWersjiObiektu
        {
            // This is the single-link counterpart of the list properties: LinkConverter and
            // LinkEditor handle one Link, and the setter stores the link before passing the
            // feature to Update.
            get => _obiekt.podstawaUtworzeniaWersjiObiektu;
            set
            {
                _obiekt.podstawaUtworzeniaWersjiObiektu = value;
                Update(_feature.Value);
            }
        }

        [Category("Podstawa prawna")]
        [DisplayName("Podstawa usunięcia obiektu")]
        [Description("Zmiana będąca podstawą usunięcia obiektu")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(LinkEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_Zmiana), "EGB_Zmiana")]
        public Link PodstawaUsunieciaObiektu
        {
            // Follows the same store-then-Update order as PodstawaUtworzeniaWersjiObiektu, and it
            // is also bound to EGB_Zmiana.
            get => _obiekt.podstawaUsunieciaObiektu;
            set
            {
                _obiekt.podstawaUsunieciaObiektu = value;
                Update(_feature.Value);
            }
        }

        /// <inheritdoc/>
        [Browsable(false)]
        public override string Category => "Obiekt EGIB";
    }
}
