/*
 * Holds the kind, area and additional notes of an ancillary room belonging to a unit.
 */
namespace BDOT500.DataModel.EGIB
{
    public class EGB_PomieszczeniePrzynalezneDoLokalu : EGB_OgolnyObiekt
    {
        public EGB_RodzajPomieszczenia rodzajPomieszczeniaPrzynaleznego { get; set; }
        public Area powierzchniaPomieszczeniaPrzynaleznego { get; set; }
        public string dodatkoweInformacje { get; set; }
    }
}
