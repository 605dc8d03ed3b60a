/*
 * Point drawable for GRZG: it uses the GRZG BDOT_Punkt from PlugInApplication.pointsRepo and adds
 * DePRGColor and a DeAskUserForValueAttribute for GRZG.
 */
using BDOT500.Model;
using NetTopologySuite.Geometries;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    class DeGrzgPunkt : DePunkt
    {
        public DeGrzgPunkt()
            : base(PlugInApplication.pointsRepo.Get("GRZG") as BDOT_Punkt, "GRZG")
        {
            Add(new DePRGColor());
            Add(new DeAskUserForValueAttribute("GRZG"));
        }

    }
}
