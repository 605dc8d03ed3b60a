/*
 * Exposes an EGB_AdresNieruchomosci to a property grid with Polish labels under the category
 * "Adres". Its properties read and write the matching fields of the address held by the base
 * class. Locality and street each appear as a name and a separate identifier.
 * ExpandableObjectConverter lets the wrapper expand in place when nested inside another displayed
 * object.
 */
using System.ComponentModel;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GUI.Views
{
    // Wrapper adresu nieruchomości z przetłumaczonymi etykietami PL
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_AdresWrapper : EGB_OgolnyObiektWrapperBase
    {
        /// <summary>
        /// Every property relies on this cast; as yields null when the stored object is not an
        /// EGB_AdresNieruchomosci, and any accessor would then throw NullReferenceException.
        /// </summary>
        private EGB_AdresNieruchomosci _adres
        {
            get { return _obiekt as EGB_AdresNieruchomosci; }
        }

        public EGB_AdresWrapper(EGB_AdresNieruchomosci adres) : base(adres)
        {
        }

        [Category("Adres")]
        [DisplayName("Miejscowość")]
        [Description("Nazwa miejscowości")]
        public string NazwaMiejscowosci
        {
            get { return _adres.nazwaMiejscowosci; }
            // Name and identifier are independent fields: editing the locality name here leaves
            // the identifier as it was.
            set { _adres.nazwaMiejscowosci = value; }
        }

        [Category("Adres")]
        [DisplayName("Id miejscowości")]
        [Description("Identyfikator miejscowości")]
        public string IdMiejscowosci
        {
            get { return _adres.idMiejscowosci; }
            set { _adres.idMiejscowosci = value; }
        }

        [Category("Adres")]
        [DisplayName("Ulica")]
        [Description("Nazwa ulicy")]
        public string NazwaUlicy
        {
            get { return _adres.nazwaUlicy; }
            set { _adres.nazwaUlicy = value; }
        }

        [Category("Adres")]
        [DisplayName("Id ulicy")]
        [Description("Identyfikator nazwy ulicy")]
        public string IdNazwyUlicy
        {
            get { return _adres.idNazwyUlicy; }
            // Same for the street: the identifier and the name are set separately, and neither
            // setter checks its value.
            set { _adres.idNazwyUlicy = value; }
        }

        [Category("Adres")]
        [DisplayName("Numer porządkowy")]
        [Description("Numer porządkowy budynku")]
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
