/*
 * Presents an EGB_ObrebEwidencyjny in the property grid, adding its identifier, proper name,
 * location link and multi-surface geometry to the shared EGIB properties. The setters for the
 * identifier, name and link store the value and then pass the object to Update. ToString and
 * GetDisplayName build labels from the identifier and name, falling back to fixed text when either
 * one is empty.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;
using BDOT500.DataModel.Geometry;

namespace BDOT500.GUI.Views
{
    /// <summary>
    /// Wrapper dla Obręb ewidencyjny (EGB_ObrebEwidencyjny)
    /// "Wszystkie informacje dotyczące obrębu ewidencyjnego, z wyjątkiem tych które znajdują się w klasach bazowych"
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EGB_ObrebEwidencyjnyWrapper : EGB_ObiektWrapperBase
    {
        /// <summary>
        /// This is null when the wrapped value is an EGIB object of another type, and every
        /// property here then throws.
        /// </summary>
        private EGB_ObrebEwidencyjny obreb => _obiekt as EGB_ObrebEwidencyjny;

        public EGB_ObrebEwidencyjnyWrapper(KeyValuePair<string, FeatureBase> feature) : base(feature)
        {
        }

        [Category("Obręb ewidencyjny")]
        [DisplayName("Identyfikator obrębu")]
        [Description("Identyfikator obrębu ewidencyjnego")]
        public string IdObrebu
        {
            get => obreb.idObrebu;
            set
            {
                obreb.idObrebu = value;
                Update(obreb);
            }
        }

        [Category("Obręb ewidencyjny")]
        [DisplayName("Nazwa własna")]
        [Description("Nazwa własna obrębu ewidencyjnego")]
        public string NazwaWlasna
        {
            get => obreb.nazwaWlasna;
            set
            {
                obreb.nazwaWlasna = value;
                Update(obreb);
            }
        }

        [Category("Powiązania")]
        [DisplayName("Lokalizacja obrębu")]
        [Description("Lokalizacja przestrzenna obrębu")]
        [TypeConverter(typeof(LinkConverter))]
        [Editor(typeof(LinkGraficznyPanelEditor), typeof(UITypeEditor))]
        [WyborObiektu(typeof(EGB_JednostkaEwidencyjna), "EGB_JednostkaEwidencyjna")]
        public Link LokalizacjaObrebu
        {
            get => obreb.lokalizacjaObrebu;
            set
            {
                obreb.lokalizacjaObrebu = value;
                Update(obreb);
            }
        }

        [Category("Geometria")]
        [DisplayName("Geometria")]
        [Description("Geometria obrębu ewidencyjnego")]
        [TypeConverter(typeof(MultiSurfaceConverter))]
        public MultiSurface Geometria
        {
            get => obreb.multiSurface;
            set => obreb.multiSurface = value;
        }

        public override string ToString()
        {
            // Null and empty are treated alike; for example, IdObrebu "0003", NazwaWlasna "Rynek"
            // and two surfaces give "Obręb: 0003 - Rynek | Powierzchni: 2", while an empty
            // identifier shows "(brak ID)".
            var id = string.IsNullOrEmpty(IdObrebu) ? "(brak ID)" : IdObrebu;
            var nazwa = string.IsNullOrEmpty(NazwaWlasna) ? "" : $" - {NazwaWlasna}";
            // A missing geometry or a missing surface list counts as zero, which drops the surface
            // segment instead of throwing.
            var surfaceCount = obreb.multiSurface?.Surfaces?.Count ?? 0;
            var powierzchnie = surfaceCount > 0 ? $" | Powierzchni: {surfaceCount}" : "";
            return $"Obręb: {id}{nazwa}{powierzchnie}";
        }

        public override string GetDisplayName()
        {
            // The checks go from most to least information: both parts joined by " - ", then the
            // name alone, then the identifier alone, then the fixed label; for example, name
            // "Rynek" with no identifier returns "Rynek".
            if (!string.IsNullOrEmpty(NazwaWlasna) && !string.IsNullOrEmpty(IdObrebu))
                return $"{IdObrebu} - {NazwaWlasna}";
            if (!string.IsNullOrEmpty(NazwaWlasna))
                return NazwaWlasna;
            if (!string.IsNullOrEmpty(IdObrebu))
                return IdObrebu;
            return "Obręb ewidencyjny";
        }

        public override string GetDescription()
        {
            // Returns the same constant for every precinct, whatever its attributes.
            return "Obręb ewidencyjny";
        }
        [Browsable(false)]
        public override string Category => "Obręb ewidencyjny";
    }
}
