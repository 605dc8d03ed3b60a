/*
 * Makes labels of the GES kind: each class overrides its base's factory hook so that the graphic
 * presentation it builds for a label is a GES_PrezentacjaGraficzna. One class serves new labels
 * and the other wraps an existing presentation.
 */
using BDOT500.DataModel;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeDataLabel_GES : DeDataLabel
    {
        public DeDataLabel_GES(string kod) : base (kod)
        {
        }

        protected override PrezentacjaGraficzna createPrezentacjaGraficzna(string id, Etykieta e)
        {
            return new GES_PrezentacjaGraficzna(id, e);
        }
    }

    class DeDataFixed_GES_PrezentacjaGraficzna : DeDataFixed_PrezentacjaGraficzna
    {
        public DeDataFixed_GES_PrezentacjaGraficzna(PrezentacjaGraficzna feature, string kod) : base(feature, kod)
        {
        }

        protected override PrezentacjaGraficzna createPrezentacjaGraficzna(string id, Etykieta e)
        {
            return new GES_PrezentacjaGraficzna(id, e);
        }
    }
}
