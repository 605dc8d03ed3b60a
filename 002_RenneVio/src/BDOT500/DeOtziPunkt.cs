/*
 * Draws the OTZI point symbol from the repository's OTZI entry in the BDOT500 colour. It attaches
 * an OTZI label that is marked when the symbol's decoration completes.
 */
using BDOT500.DataModel;
using BDOT500.Model;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    internal class DeOtziPunkt : DePunkt
    {
        DeOtziEtykieta label;
        public DeOtziPunkt() : this(new DeDataOtzi()) { }

        public DeOtziPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("OTZI") as BDOT_Punkt,
                    data, "OTZI")
        {
            Add(new DeBDOT500Color());

            // The repository entry is read a second time, here for the symbol path the label block
            // needs. It must be a BDOT_Punkt, because Path is read from it directly.
            var point = PlugInApplication.pointsRepo.Get("OTZI") as BDOT_Punkt;
            label = new DeOtziEtykieta(point.Path);
            // label.Mark runs each time DecorationComplete is raised, so the label is placed after
            // the symbol.
            DecorationComplete += label.Mark;
        }

        public DeOtziPunkt(OT_ZagospodarowanieTerenu feature) : this(new DeDataFixedOTZx(feature, "OTZI")) { }
        public DeOtziPunkt(PrezentacjaGraficzna feature) : this(new DeDataFixed_PG(feature, "OTZI")) { }
    }
}
