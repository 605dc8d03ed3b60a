/*
 * Exposes a marriage record for editing in a property grid by wrapping an EGB_Malzenstwo. The base
 * wrapper stores the object and supplies the shared versioning, legal-basis and IIP identifier
 * rows. The properties here read and write the record's status and its two person links in place,
 * with no copy. The spouse rows are backed by the model fields osobaFizyczna2 and osobaFizyczna3.
 */
using System.ComponentModel;
using System.Drawing.Design;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Wrapper dla EGB_Malzenstwo
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_MalzenstwoWrapper : EGB_OgolnyObiektWrapperBase
    {
        /// <summary>
        /// The stored object is re-cast on every access. The constructor's parameter type makes the
        /// cast succeed unless the stored object is null or later replaced by another type, in
        /// which case every property below throws NullReferenceException.
        /// </summary>
        private EGB_Malzenstwo _malzenstwo => _obiekt as EGB_Malzenstwo;

        public EGB_MalzenstwoWrapper(EGB_Malzenstwo malzenstwo) : base(malzenstwo) { }

        [Category("Małżeństwo")]
        [DisplayName("Status podmiotu")]
        [Description("Status podmiotu ewidencyjnego (małżeństwo obywateli polskich lub z cudzoziemcem)")]
        public EGB_StatusPodmiotuEwid Status
        {
            get => _malzenstwo.status;
            set => _malzenstwo.status = value;
        }

        [Category("Małżonkowie")]
        [DisplayName("Małżonek 1")]
        [Description("Osoba fizyczna - małżonek 1")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(LinkEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_OsobaFizyczna), nameof(EGB_OsobaFizyczna))]
        public Link OsobaFizyczna1
        {
            // "Małżonek 1" reads and writes osobaFizyczna2, and "Małżonek 2" uses osobaFizyczna3,
            // so renaming a model field means updating the matching accessor pair.
            get => _malzenstwo.osobaFizyczna2;
            set => _malzenstwo.osobaFizyczna2 = value;
        }

        [Category("Małżonkowie")]
        [DisplayName("Małżonek 2")]
        [Description("Osoba fizyczna - małżonek 2")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(LinkEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_OsobaFizyczna), nameof(EGB_OsobaFizyczna))]
        public Link OsobaFizyczna2
        {
            get => _malzenstwo.osobaFizyczna3;
            set => _malzenstwo.osobaFizyczna3 = value;
        }
    }
}
