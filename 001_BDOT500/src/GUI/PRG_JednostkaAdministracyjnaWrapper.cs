/*
 * Presents an administrative-unit feature as a set of editable property-grid properties grouped
 * under "Granica", "Wersja" and "Obiekt". Each setter writes straight into the underlying
 * PRG_JednostkaAdministracyjna and then calls Update with it, while Typ is read-only.
 * GetDisplayName and GetDescription build the texts shown for the feature outside the grid, and
 * ToString reuses the display name. Every member assumes Feature is a
 * PRG_JednostkaAdministracyjna.
 */
using BDOT500.DataModel.PRG;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BDOT500.GUI
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PRG_JednostkaAdministracyjnaWrapper : PRG_WrapperBase
    {
        /// <summary>
        /// Re-evaluated on every access, so it always reflects the current Feature; the as-cast
        /// yields null for any other feature type.
        /// </summary>
        private PRG_JednostkaAdministracyjna jednostka => Feature as PRG_JednostkaAdministracyjna;

        public PRG_JednostkaAdministracyjnaWrapper(KeyValuePair<string, DataModel.FeatureBase> feature) : base(feature)
        {
        }

        [Category("Granica")]
        [DisplayName("Typ jednostki")]
        public PRG_TypJednostki Typ => jednostka.typJednostki;

        [Category("Granica")]
        [DisplayName("Kod jednostki")]
        public string KodJednostki
        {
            get => jednostka.kodJednostki;
            set
            {
                jednostka.kodJednostki = value;
                Update(jednostka);
            }
        }

        [Category("Granica")]
        [DisplayName("Nazwa")]
        public string NazwaJednostki
        {
            get => jednostka.nazwaJednostki;
            set
            {
                jednostka.nazwaJednostki = value;
                Update(jednostka);
            }
        }

        [Category("Granica")]
        [DisplayName("Powierzchnia [ha]")]
        public double Powierzchnia
        {
            get => jednostka.powierzchnia;
            set
            {
                jednostka.powierzchnia = value;
                Update(jednostka);
            }
        }

        [Category("Granica")]
        [DisplayName("REGON")]
        public string Regon
        {
            get => jednostka.regon;
            set
            {
                jednostka.regon = value;
                Update(jednostka);
            }
        }

        [Category("Wersja")]
        [DisplayName("Wersja od")]
        public DateTime WersjaOd
        {
            get => jednostka.startWersjaObiekt;
            set
            {
                jednostka.startWersjaObiekt = value;
                Update(jednostka);
            }
        }

        [Category("Wersja")]
        [DisplayName("Wersja do")]
        public DateTime? WersjaDo
        {
            get => jednostka.koniecWersjaObiekt;
            set
            {
                jednostka.koniecWersjaObiekt = value;
                Update(jednostka);
            }
        }

        [Category("Obiekt")]
        [DisplayName("Ważny od")]
        public DateTime WaznyOd
        {
            get => jednostka.startObiekt;
            set
            {
                jednostka.startObiekt = value;
                Update(jednostka);
            }
        }

        [Category("Obiekt")]
        [DisplayName("Ważny do")]
        public DateTime? WaznyDo
        {
            get => jednostka.koniecObiekt;
            set
            {
                jednostka.koniecObiekt = value;
                Update(jednostka);
            }
        }

        /// <summary>
        /// A county (Powiat) shows only its name with the first letter raised: "krakowski" becomes
        /// "Krakowski". Other types get a Polish type word before the name, so a Gmina named
        /// "Kraków" becomes "Gmina Kraków". The county branch needs a non-empty name, since it
        /// reads character 0.
        /// </summary>
        public override string GetDisplayName()
        {
            if (jednostka.typJednostki == PRG_TypJednostki.Powiat)
                return char.ToUpper(jednostka.nazwaJednostki[0]) + jednostka.nazwaJednostki.Substring(1);

            return TypDoString(jednostka.typJednostki) + " " + jednostka.nazwaJednostki;
        }

        private string TypDoString(PRG_TypJednostki typ)
        {
            switch (typ)
            {
                case PRG_TypJednostki.Państwo: return "Państwo";
                case PRG_TypJednostki.Województwo: return "Województwo";
                case PRG_TypJednostki.Powiat: return "Powiat";
                case PRG_TypJednostki.Gmina: return "Gmina";
                case PRG_TypJednostki.JednostkaEwidencyjna: return "Jednostka ewidencyjna";
                case PRG_TypJednostki.ObrebEwidencyjny: return "Obręb ewidencyjny";
                // Enum values without a listed label fall back to the member name.
                default: return typ.ToString();
            }
        }

        public override string GetDescription()
        {
            return $"Granica administracyjna: {jednostka.nazwaJednostki} ({jednostka.kodJednostki})";
        }

        /// <summary>
        /// Lists and the collapsed grid entry show the same text as GetDisplayName.
        /// </summary>
        public override string ToString() => GetDisplayName();

        /// <summary>
        /// Hidden from the grid; the value only names the group the wrapper belongs to.
        /// </summary>
        [Browsable(false)]
        public override string Category => "Granice administracyjne";
    }
}
