/*
 * Exposes an EGB_AdresZameldowania to a property grid with Polish labels under the category
 * "Adres". Its six properties read and write the matching postal fields of the address held by the
 * base class. ExpandableObjectConverter lets it expand in place when it is nested inside another
 * displayed object.
 */
using System.ComponentModel;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GUI.Views
{
    // Wrapper adresu zameldowania z przetłumaczonymi etykietami PL
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_AdresZameldowaniaWrapper : EGB_OgolnyObiektWrapperBase
    {
        /// <summary>
        /// All accessors depend on this cast; as yields null if the stored object is not an
        /// EGB_AdresZameldowania, and every property would then throw NullReferenceException.
        /// </summary>
        private EGB_AdresZameldowania _adres
        {
            get { return _obiekt as EGB_AdresZameldowania; }
        }

        public EGB_AdresZameldowaniaWrapper(EGB_AdresZameldowania adres) : base(adres)
        {
        }

        [Category("Adres")]
        [DisplayName("Kraj")]
        [Description("Nazwa kraju")]
        public string Kraj
        {
            get { return _adres.kraj; }
            // Setters store the string unchanged, null and empty included, with no validation.
            set { _adres.kraj = value; }
        }

        [Category("Adres")]
        [DisplayName("Miejscowość")]
        [Description("Nazwa miejscowości")]
        public string Miejscowosc
        {
            get { return _adres.miejscowosc; }
            set { _adres.miejscowosc = value; }
        }

        [Category("Adres")]
        [DisplayName("Kod pocztowy")]
        [Description("Kod pocztowy")]
        public string KodPocztowy
        {
            get { return _adres.kodPocztowy; }
            set { _adres.kodPocztowy = value; }
        }

        [Category("Adres")]
        [DisplayName("Ulica")]
        [Description("Nazwa ulicy")]
        public string Ulica
        {
            get { return _adres.ulica; }
            set { _adres.ulica = value; }
        }

        [Category("Adres")]
        [DisplayName("Numer porządkowy")]
        [Description("Numer porządkowy")]
        public string NumerPorzadkowy
        {
            get { return _adres.numerPorzadkowy; }
            set { _adres.numerPorzadkowy = value; }
        }

        [Category("Adres")]
        [DisplayName("Numer lokalu")]
        [Description("Numer lokalu")]
        public string NumerLokalu
        {
            get { return _adres.numerLokalu; }
            set { _adres.numerLokalu = value; }
        }
    }
}
