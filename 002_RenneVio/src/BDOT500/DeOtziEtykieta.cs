/*
 * Builds the OTZI label as the block OTZI_Etykieta. Its fixed text is "it" and its label data is
 * OTZI-tagged. It is coloured with the BDOT500 colour, scaled by the project's ScaleMultiplier,
 * and reports OTZI as its AttributeName.
 */
using BDOT500.ProjektMapy;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeOtziEtykieta : DeBlockEtykieta
    {
        public DeOtziEtykieta(string SymbolPath)
            : base("OTZI_Etykieta", SymbolPath, new FixedText("it"),
                                                new DeDataLabel_OT("OTZI"), "OTZI")
        {
            Add(new DeBDOT500Color());
            Add(new DeScale(RenneVio_project.Settings.ScaleMultiplier));
        }

        protected override string AttributeName => "OTZI";
    }
}
