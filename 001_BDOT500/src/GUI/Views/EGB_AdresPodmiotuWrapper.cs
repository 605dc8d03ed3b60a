/*
 * Exposes an EGB_AdresPodmiotu to a property grid with Polish labels. Each public property reads
 * and writes the matching field of the address held by the base class, and all of them are grouped
 * under the category "Adres podmiotu". The ExpandableObjectConverter attribute lets the wrapper
 * appear as an expandable node when it is itself a property of another displayed object.
 */
using System.ComponentModel;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GUI.Views
{
    // Wrapper adresu podmiotu z przetłumaczonymi etykietami PL
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_AdresPodmiotuWrapper : EGB_OgolnyObiektWrapperBase
    {
        /// <summary>
        /// Every property below depends on this cast: as yields null when the stored object is not
        /// an EGB_AdresPodmiotu, and each accessor would then throw NullReferenceException.
        /// </summary>
        private EGB_AdresPodmiotu _adres
        {
            get { return _obiekt as EGB_AdresPodmiotu; }
        }

        public EGB_AdresPodmiotuWrapper(EGB_AdresPodmiotu adres) : base(adres)
        {
        }

        [Category("Adres podmiotu")]
        [DisplayName("Kraj")]
        [Description("Nazwa kraju")]
        public string Kraj
        {
            // Getters return the field as stored, so a null field shows as an empty grid cell.
            get { return _adres.kraj; }
            // Setters do no validation; any string, including null or empty, goes straight into
            // the address field.
            set { _adres.kraj = value; }
        }

        [Category("Adres podmiotu")]
        [DisplayName("Miejscowość")]
        [Description("Nazwa miejscowości")]
        public string Miejscowosc
        {
            get { return _adres.miejscowosc; }
            set { _adres.miejscowosc = value; }
        }

        [Category("Adres podmiotu")]
        [DisplayName("Kod pocztowy")]
        [Description("Kod pocztowy")]
        public string KodPocztowy
        {
            get { return _adres.kodPocztowy; }
            set { _adres.kodPocztowy = value; }
        }

        [Category("Adres podmiotu")]
        [DisplayName("Ulica")]
        [Description("Nazwa ulicy")]
        public string Ulica
        {
            get { return _adres.ulica; }
            set { _adres.ulica = value; }
        }

        [Category("Adres podmiotu")]
        [DisplayName("Numer porządkowy")]
        [Description("Numer porządkowy")]
        public string NumerPorzadkowy
        {
            get { return _adres.numerPorzadkowy; }
            set { _adres.numerPorzadkowy = value; }
        }

        [Category("Adres podmiotu")]
        [DisplayName("Numer lokalu")]
        [Description("Numer lokalu")]
        public string NumerLokalu
        {
            get { return _adres.numerLokalu; }
            set { _adres.numerLokalu = value; }
        }
    }
}
