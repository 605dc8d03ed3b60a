/*
 * Shared attribute set for network objects, adding status, eksploatacja, wladajacy, idBranzowy,
 * extra information and elevations to the general object.
 */
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;

namespace BDOT500.DataModel.GESUT
{
    public class GES_ObiektGESUT : GES_OgolnyObiekt
    {
        public GES_Status status;
        public GES_Eksploatacja? eksploatacja;
        public string wladajacy;
        public string idBranzowy;
        public string informacjaDodatkowa;
        /// <summary>
        /// The constructor does not set this, so it stays null until assigned.
        /// </summary>
        public List<GES_Rzedna> rzednaObiektu { get; set; }

        /// <summary>
        /// Adds no rule of its own, so validity still rests on the base idIIP check.
        /// </summary>
        public override bool isValid()
        {
            if (!base.isValid()) return false;

            return true;
        }

        public GES_ObiektGESUT() : base()
        {
        }
    }
}
