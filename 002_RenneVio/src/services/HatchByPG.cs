/*
 * Builds DeHatch objects through IHatchCreator in two ways: HatchByPGCreator hands its graphic
 * presentation and transaction to a new HatchByPG and ignores any angle, while HatchByPattern
 * makes a hatch from a pattern name with a fixed scale and a rotation. For the pattern kind,
 * SetAngle must come before Create, or the angle stays 0.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

using ZwSoft.ZwCAD.ApplicationServices;
using BDOT500.DataModel;

using Exception = System.Exception;

namespace RenneVio.services
{
    class HatchByPGCreator : IHatchCreator
    {
        PrezentacjaGraficzna pg;
        Transaction tr;
        public HatchByPGCreator(PrezentacjaGraficzna p, Transaction tr)
        {
            pg = p;
            this.tr = tr;
        }


        public void SetAngle(IAngleProvider angle)
        {
        }

        DeHatch IHatchCreator.Create()
        {
            return new HatchByPG(pg, tr);
        }
    }

    internal class HatchByPattern : IHatchCreator
    {
        string pattern;
        double angle;
        public HatchByPattern(string pattern)
        {
            this.pattern = pattern;
        }

        public void SetAngle(IAngleProvider angle)
        {
            this.angle = angle.Angle;
        }

        DeHatch IHatchCreator.Create()
        {
            DeHatch hatch = new DeHatch(pattern);
            hatch.Add(new DeHatchScale(0.31496062992125984));
            // The provider's angle is read once, in SetAngle, and is passed on as radians.
            hatch.Add(DeHatchAngle.CreateByRadians(angle));
            return hatch;
        }
    }
}
