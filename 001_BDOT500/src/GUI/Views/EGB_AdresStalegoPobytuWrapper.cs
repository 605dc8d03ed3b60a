/*
 * Exposes an EGB_AdresStalegoPobytu to a property grid with Polish labels. Its seven properties
 * read and write the matching fields of the address held by the base class under the category
 * "Adres". These are the same six postal fields as the registration address wrapper plus the
 * e-delivery address. ExpandableObjectConverter lets it expand in place when nested inside another
 * displayed object.
 */
using System.ComponentModel;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GUI.Views
{
    // Wrapper adresu stałego pobytu z przetłumaczonymi etykietami PL
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_AdresStalegoPobytuWrapper : EGB_OgolnyObiektWrapperBase
    {
        /// <summary>
        /// All accessors go through this cast; if the stored object is not an
        /// EGB_AdresStalegoPobytu, as yields null and any property access throws
        /// NullReferenceException.
        /// </summary>
        private EGB_AdresStalegoPobytu _adres
        {
            get { return _obiekt as EGB_AdresStalegoPobytu; }
        }

        public EGB_AdresStalegoPobytuWrapper(EGB_AdresStalegoPobytu adres) : base(adres)
        {
        }

        [Category("Adres")]
        [DisplayName("Kraj")]
        [Description("Nazwa kraju")]
        public string Kraj
        {
            get { return _adres.kraj; }
            // Setters write into the stored address without validation, so null or empty strings
            // are accepted as they are.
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

        [Category("Adres")]
        [DisplayName("e-Doręczenie")]
        [Description("Adres do e-doręczeń")]
        public string EDoreczenie
        {
            // Unlike the registration and entity address wrappers, this one also exposes the
            // e-delivery field; it is a plain string with no format check in either direction.
            get { return _adres.eDoreczenie; }
            set { _adres.eDoreczenie = value; }
        }
    }
}
