/*
 * A description switch that skips picking a described feature, so Ask goes straight to its null
 * check and then to Draw.
 */
using Library;
using RenneVio.services;

namespace RenneVio.Commands
{
    class Gis_cmd_InsertDescriptionNoReferenced : Gis_cmd_InsertDescription
    {
        public Gis_cmd_InsertDescriptionNoReferenced(DeEtykieta etykieta, ITextProvider txts) : 
            base(etykieta, txts) { 
        }
        protected override void AskForDescribed()
        {
        
        }
    }
}
