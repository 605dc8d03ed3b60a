/*
 * Abstract root of the GESUT model, holding the idIIP identifier, zrodlo, operat number and
 * lifecycle dates; subclasses extend isValid by calling it first.
 */
using BDOT500.DataModel.Geometry;
using System;

namespace BDOT500.DataModel.GESUT
{
    public abstract class GES_OgolnyObiekt : FeatureBase, IGESUT_Feature, IDatable
    {
        //GES_BazoweClassyAbstrakcyjne

        public idIIP idIIP; //base
        public GES_Zrodlo zrodlo;
        public DateTime? dataPrzyjeciaDoZasobu;
        public string numerOperatu;


        public override bool isValid()
        {
            if (idIIP == null) return false;

            return true;
        }

        /// <summary>
        /// Overwrites the version id with the current local time, so idIIP and its id must already
        /// be set.
        /// </summary>
        public override void updateVersion() {
            idIIP.id.wersjaId = DateTime.Now;
        }

        public DateTime startObiekt { get; set; }

        public DateTime startWersjaObiekt { get; set; }

        public DateTime? koniecWersjaObiekt { get; set; }

        public DateTime? koniecObiekt { get; set; }

        protected GES_OgolnyObiekt() : base()
        {
        }
        public override string ToString()
        {
            // Joins id, zrodlo and numerOperatu with single spaces, and subclasses append their
            // own details to this text.
            return idIIP.id.ToString()+" "+zrodlo.ToString()+" "+ numerOperatu;
        }
    }

}
