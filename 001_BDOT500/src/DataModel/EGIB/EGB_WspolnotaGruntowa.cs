/*
 * Holds a land community's name and status, a link to its managing company, and lists of links to
 * its entitled subjects, marriages and persons.
 */
using System.Collections.Generic;

namespace BDOT500.DataModel.EGIB
{
    public class EGB_WspolnotaGruntowa : EGB_OgolnyObiekt, IEGB_Podmiot
    {
        public string nazwa;

        public EGB_StatusPodmiotuEwid status;

        public Link spolkaZarzadzajaca;

        public List<Link> podmiotUprawniony = new List<Link>();

        public List<Link> malzenstwoUprawnione = new List<Link>();

        public List<Link> osobaFizycznaUprawniona = new List<Link>();
    }
}
