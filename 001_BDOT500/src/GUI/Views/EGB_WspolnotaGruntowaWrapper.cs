/*
 * Lets a property grid edit an EGB_WspolnotaGruntowa. It builds on EGB_OgolnyObiektWrapperBase,
 * which holds the object as _obiekt; this class reaches it through a typed view. Each property
 * forwards to a field of the object. Links to other objects are kept as Link values: one managing
 * institution, plus lists of entitled institutions, marriages and natural persons. Each link
 * property names, through WyborObiektu, the object type to choose from, and uses link converters
 * and editors for display and picking.
 */
using System.Collections.Generic;
using System.ComponentModel;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GUI.Views
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_WspolnotaGruntowaWrapper : EGB_OgolnyObiektWrapperBase
    {
        /// <summary>
        /// Recomputed on every access by casting the base's _obiekt; the as cast gives null if the
        /// base holds an object of another type.
        /// </summary>
        private EGB_WspolnotaGruntowa _wspolnota => _obiekt as EGB_WspolnotaGruntowa;

        /// <summary>
        /// The base receives the object, and this class reads it back only through _wspolnota.
        /// </summary>
        public EGB_WspolnotaGruntowaWrapper(EGB_WspolnotaGruntowa wspolnota) : base(wspolnota) { }

        [Category("Wspólnota gruntowa")]
        [DisplayName("Nazwa")]
        [Description("Nazwa wspólnoty gruntowej")]
        public string Nazwa
        {
            get { return _wspolnota.nazwa; }
            set { _wspolnota.nazwa = value; }
        }

        [Category("Wspólnota gruntowa")]
        [DisplayName("Status podmiotu")]
        [Description("Status podmiotu ewidencyjnego")]
        public EGB_StatusPodmiotuEwid Status
        {
            get { return _wspolnota.status; }
            set { _wspolnota.status = value; }
        }

        [Category("Zarząd")]
        [DisplayName("Spółka zarządzająca")]
        [Description("Instytucja zarządzająca wspólnotą")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(LinkEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [WyborObiektu(typeof(EGB_Instytucja), nameof(EGB_Instytucja))]
        public Link SpolkaZarzadzajaca
        {
            get { return _wspolnota.spolkaZarzadzajaca; }
            set { _wspolnota.spolkaZarzadzajaca = value; }
        }

        [Category("Uprawnieni")]
        [DisplayName("Podmioty uprawnione")]
        [Description("Instytucje uprawnione do udziału we wspólnocie")]
        [TypeConverter(typeof(FeatureListConverter))]
        [Editor(typeof(LinkListEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [WyborObiektu(typeof(EGB_Instytucja), nameof(EGB_Instytucja))]
        public List<Link> PodmiotyUprawnione
        {
            get { return _wspolnota.podmiotUprawniony; }
            set { _wspolnota.podmiotUprawniony = value; }
        }

        /// <summary>
        /// Same pattern as PodmiotyUprawnione, but WyborObiektu limits choices to EGB_Malzenstwo.
        /// </summary>
        [Category("Uprawnieni")]
        [DisplayName("Małżeństwa uprawnione")]
        [Description("Małżeństwa uprawnione do udziału we wspólnocie")]
        [TypeConverter(typeof(FeatureListConverter))]
        [Editor(typeof(LinkListEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [WyborObiektu(typeof(EGB_Malzenstwo), nameof(EGB_Malzenstwo))]
        public List<Link> MalzenstwaUprawnione
        {
            get { return _wspolnota.malzenstwoUprawnione; }
            set { _wspolnota.malzenstwoUprawnione = value; }
        }

        /// <summary>
        /// Same pattern again, limited to EGB_OsobaFizyczna objects.
        /// </summary>
        [Category("Uprawnieni")]
        [DisplayName("Osoby fizyczne uprawnione")]
        [Description("Osoby fizyczne uprawnione do udziału we wspólnocie")]
        [TypeConverter(typeof(FeatureListConverter))]
        [Editor(typeof(LinkListEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [WyborObiektu(typeof(EGB_OsobaFizyczna), nameof(EGB_OsobaFizyczna))]
        public List<Link> OsobyFizyczneUprawnione
        {
            get { return _wspolnota.osobaFizycznaUprawniona; }
            set { _wspolnota.osobaFizycznaUprawniona = value; }
        }
    }
}
