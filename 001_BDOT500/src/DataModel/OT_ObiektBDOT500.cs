/*
 * Abstract base for the BDOT500 object types in this namespace, holding the LocalID identifier,
 * source, lifecycle dates and text fields they share; each subclass's isValid calls this one
 * first.
 */
using BDOT500.DataModel.Geometry;
using System;

namespace BDOT500.DataModel
{
    /// <summary>
    /// Klasa określająca ogólny obiekt z BDOT500
    /// </summary>
    public abstract class OT_ObiektBDOT500 : FeatureBase, IDatable
    {
        public idIIP LocalID;
        public OT_Zrodlo zrodlo;

        public DateTime startObiekt { get; set; }
        public DateTime startWersjaObiekt { get; set; }
        public DateTime? koniecWersjaObiekt { get; set; }
        public DateTime? koniecObiekt { get; set; }
        public DateTime? dataPrzyjeciaDoZasobu;
        public string info;
        public string numerOperatu;

        public OT_ObiektBDOT500() { }

        public override bool isValid()
        {
            if (LocalID == null)
                return false;
            return true;
        }

        /// <summary>
        /// Sets the version timestamp inside LocalID to the current local time. It reads LocalID
        /// without a check, so it needs the non-null LocalID that isValid requires.
        /// </summary>
        public override void updateVersion()
        {
            LocalID.id.wersjaId = DateTime.Now;
        }
    }
}
