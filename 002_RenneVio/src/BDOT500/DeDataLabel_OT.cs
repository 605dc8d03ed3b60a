/*
 * Label data for OT features: the kod passes straight to DeDataLabel, and
 * createPrezentacjaGraficzna returns OT_PrezentacjaGraficzna objects.
 */
using BDOT500.DataModel;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeDataLabel_OT : DeDataLabel
    {
        /// <summary>
        /// The code defaults to an empty string when none is given.
        /// </summary>
        public DeDataLabel_OT(string kod = "")
            :base(kod)
        {
        }

        protected override PrezentacjaGraficzna createPrezentacjaGraficzna(string id, Etykieta e)
        {
            return new OT_PrezentacjaGraficzna(id, e);
        }
    }
}
