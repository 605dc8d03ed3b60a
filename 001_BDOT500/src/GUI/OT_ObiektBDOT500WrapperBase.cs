/*
 * Grid wrapper for features that are OT_ObiektBDOT500. It exposes the object's life-cycle dates,
 * Zrodlo, Info and NumerOperatu, plus an expandable identifier. Every property reads the model
 * through _obiekt, so the stored feature must be an OT_ObiektBDOT500. Info and NumerOperatu
 * publish through Update after writing, while the dates and Zrodlo only write the model. Edits
 * made in the identifier wrapper call back into UpdateId, which guards against re-entry.
 */
using BDOT500.DataModel;
using BDOT500.GUI.Views;
using System;
using System.ComponentModel;

namespace BDOT500.GUI
{
    public abstract class OT_ObiektBDOT500WrapperBase : FeatureWrapperBase
    {
        /// <summary>
        /// Reused across reads of LocalID, so the grid sees one wrapper per identifier object.
        /// </summary>
        private OT_IdentyfikatorIIPWrapper _cachedLocalIdWrapper;
        /// <summary>
        /// True while UpdateId is publishing, so nested calls return early.
        /// </summary>
        private bool _isUpdatingId;

        /// <summary>
        /// Re-cast on every read, so it follows Feature being replaced. It yields null when the
        /// feature is of another type.
        /// </summary>
        protected OT_ObiektBDOT500 _obiekt => _feature.Value as OT_ObiektBDOT500;

        protected OT_ObiektBDOT500WrapperBase(System.Collections.Generic.KeyValuePair<string, BDOT500.DataModel.FeatureBase> feature)
            : base(feature)
        {
        }


        [Category("Metadane obiektu")]
        [DisplayName("Identyfikator IIP")]
        [Description("Pełny identyfikator obiektu")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public OT_IdentyfikatorIIPWrapper LocalID
        {
            // Reading fills in missing model parts: a null LocalID becomes an idIIP holding a new
            // OT_IdentyfikatorIIP, and a null id gets a new one. As a result, the first display of
            // a bare object changes the model.
            get
            {
                if (_obiekt.LocalID == null)
                {
                    _obiekt.LocalID = new BDOT500.DataModel.idIIP(new OT_IdentyfikatorIIP());
                }
                if (_obiekt.LocalID.id == null)
                {
                    _obiekt.LocalID.id = new OT_IdentyfikatorIIP();
                }

                var identifier = _obiekt.LocalID.id as OT_IdentyfikatorIIP;

                // The wrapper is rebuilt when the model's identifier object has been swapped, for
                // example after Feature is set to another object. Otherwise the cached wrapper is
                // returned.
                if (_cachedLocalIdWrapper == null || !ReferenceEquals(_cachedLocalIdWrapper.Identyfikator, identifier))
                {
                    // The callback runs UpdateId on this wrapper, which routes identifier edits
                    // into a RaiseFeatureUpdated call.
                    _cachedLocalIdWrapper = new OT_IdentyfikatorIIPWrapper(identifier, () => { UpdateId(); });
                }

                return _cachedLocalIdWrapper;
            }
        }

        /// <summary>
        /// Publishes the whole object once per outer call. If something reached from Update calls
        /// UpdateId again, the inner call returns at once. The finally block clears the flag even
        /// when publishing throws, so later updates are not blocked.
        /// </summary>
        public virtual void UpdateId()
        {
            if (_isUpdatingId)
            {
                return;
            }
            _isUpdatingId = true;
            try
            {
                Update(_obiekt);
            }
            finally
            {
                _isUpdatingId = false;
            }
        }

        /// <summary>
        /// Fixed text; subclasses can override both.
        /// </summary>
        public override string GetDisplayName() { return "OT_ObiektBDOT500:DisplayName"; }
        public override string GetDescription() { return "OT_ObiektBDOT500:Description"; }

        [Category("Metadane obiektu")]
        [DisplayName("Data startu obiektu")]
        [Description("Data rozpoczęcia istnienia obiektu")]
        [Editor(typeof(DataStartObiektEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public DateTime StartObiekt
        {
            get { return _obiekt.startObiekt; }
            // Writes the model only and publishes no update, unlike Info and NumerOperatu.
            set
            {
                _obiekt.startObiekt = value;
            }
        }

        [Category("Metadane obiektu")]
        [DisplayName("Data startu wersji")]
        [Description("Data rozpoczęcia istnienia tej wersji obiektu")]
        [Editor(typeof(DataStartWersjaObiektEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public DateTime StartWersjaObiekt
        {
            get { return _obiekt.startWersjaObiekt; }
            set
            {
                _obiekt.startWersjaObiekt = value;
            }
        }

        [Category("Metadane obiektu")]
        [DisplayName("Data końca wersji")]
        [Description("Data zakończenia istnienia tej wersji obiektu")]
        [Editor(typeof(DataKoniecWersjaObiektEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public DateTime? KoniecWersjaObiekt
        {
            get { return _obiekt.koniecWersjaObiekt; }
            set
            {
                _obiekt.koniecWersjaObiekt = value;
            }
        }

        [Category("Metadane obiektu")]
        [DisplayName("Data końca obiektu")]
        [Description("Data zakończenia istnienia obiektu")]
        [Editor(typeof(DataKoniecObiektEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public DateTime? KoniecObiekt
        {
            get { return _obiekt.koniecObiekt; }
            set
            {
                _obiekt.koniecObiekt = value;
            }
        }

        [Category("Metadane obiektu")]
        [DisplayName("Źródło danych")]
        [Description("Źródło pochodzenia danych o obiekcie")]
        [TypeConverter(typeof(OT_ZrodloConverter))]
        [Editor(typeof(OT_ZrodloTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public OT_Zrodlo Zrodlo
        {
            get { return _obiekt.zrodlo; }
            set { _obiekt.zrodlo = value;}
        }

        [Category("Metadane obiektu")]
        [DisplayName("Data przyjęcia do zasobu")]
        [Description("Data przyjęcia obiektu do zasobu geodezyjnego i kartograficznego")]
        [Editor(typeof(DataPrzyjeciaDoZasobuEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public DateTime? DataPrzyjeciaDoZasobu
        {
            get { return _obiekt.dataPrzyjeciaDoZasobu; }
            set
            {
                _obiekt.dataPrzyjeciaDoZasobu = value;
            }
        }

        [Category("Metadane obiektu")]
        [DisplayName("Informacje dodatkowe")]
        [Description("Dodatkowe informacje o obiekcie")]
        public string Info
        {
            get { return _obiekt.info; }
            // Writes the model, then publishes through Update so listeners see the change right
            // away.
            set {
                _obiekt.info = value;
                Update(_obiekt);
            }
        }

        [Category("Metadane obiektu")]
        [DisplayName("Numer operatu")]
        [Description("Numer operatu technicznego")]
        public string NumerOperatu
        {
            get { return _obiekt.numerOperatu; }
            set { 
                _obiekt.numerOperatu = value;
                Update(_obiekt);
            }
        }
    }
}
