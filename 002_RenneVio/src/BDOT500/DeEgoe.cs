/*
 * Formats an EGOE outline with line weight 0.35 mm. The other constructors only choose the data
 * source: live data from the drawing, a fixed EGB_ObrebEwidencyjny, or a fixed graphic
 * presentation.
 */
using BDOT500.DataModel.EGIB;
using RenneVio.BDOT500.EGIB;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using BDOT500.DataModel;

namespace RenneVio.BDOT500
{
    internal class DeEgoe : DeEgibPoligon
    {
        public DeEgoe(string linpath) : this(linpath, new DeDataEGOE())
        { }

        public DeEgoe(string linpath, DeData data) : base(LineWeight.LineWeight035, "EGOE", data)
        {
        }

        public DeEgoe(string linpath, EGB_ObrebEwidencyjny oe) : this(linpath, new DeDataFixedEG_OE(oe))
        { 
        }

        public DeEgoe(string linpath, PrezentacjaGraficzna pg)
            : this(linpath, new RenneVio.BDOT500.EGIB.DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGOE"))
        {
        }
    }
}
