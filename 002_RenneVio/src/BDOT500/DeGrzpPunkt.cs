/*
 * Point drawable for GRZP: it uses the GRZP BDOT_Punkt from PlugInApplication.pointsRepo and adds
 * DePRGColor and a DeAskUserForValueAttribute for GRZP.
 */
using BDOT500.Model;
using NetTopologySuite.Geometries;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    class DeGrzpPunkt : DePunkt
    {
        public DeGrzpPunkt()
            : base(PlugInApplication.pointsRepo.Get("GRZP") as BDOT_Punkt, "GRZP")
        {
            Add(new DePRGColor());
            Add(new DeAskUserForValueAttribute("GRZP"));
        }

    }
}
