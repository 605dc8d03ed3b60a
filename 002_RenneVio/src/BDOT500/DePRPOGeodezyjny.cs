/*
 * Defines ten point drawables, OSGB through OSSP, all built alike. The parameterless constructor
 * makes a default data object for its code and chains to the DeData constructor. That constructor
 * fetches the code's BDOT_Punkt from PlugInApplication.pointsRepo, hands it to DePunkt with the
 * data and code, then adds DePRPOGColor and a DeAskUserForValueAttribute for the same code. Only
 * the default data class differs: DeDataOsnowaGrawimetryczna for OSGB and OSGF,
 * DeDataOsnowaMagnetyczna for OSMB and OSMF, DeDataOsnowaWysokosciowa for OSHB, OSHF and OSSH, and
 * DeDataOsnowaPozioma for OSPB, OSPF and OSSP.
 */
using BDOT500.Model;
using NetTopologySuite.Geometries;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    class DeOsgbPunkt : DePunkt
    {
        /// <summary>
        /// Chaining keeps the decorators in one constructor, so a point built with or without its
        /// own data ends up with the same color and attribute decorator.
        /// </summary>
        public DeOsgbPunkt()
            :this(new DeDataOsnowaGrawimetryczna("OSGB"))
        {
        }
        /// <summary>
        /// A caller can pass its own DeData here and still get this code's symbol and decorators,
        /// which are added after DePunkt's constructor has run. The same literal names the
        /// repository entry, the DePunkt code and the attribute, so changing one means changing all
        /// three.
        /// </summary>
        public DeOsgbPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("OSGB") as BDOT_Punkt, data, "OSGB")
        {
            Add(new DePRPOGColor());
            Add(new DeAskUserForValueAttribute("OSGB"));
        }
    }

    class DeOsgfPunkt : DePunkt
    {
        public DeOsgfPunkt()
            : this(new DeDataOsnowaGrawimetryczna("OSGF"))
        {
        }
        public DeOsgfPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("OSGF") as BDOT_Punkt, data, "OSGF")
        {
            Add(new DePRPOGColor());
            Add(new DeAskUserForValueAttribute("OSGF"));
        }
    }

    class DeOshbPunkt : DePunkt
    {
        public DeOshbPunkt()
            :this(new DeDataOsnowaWysokosciowa("OSHB"))
        {
        }
        public DeOshbPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("OSHB") as BDOT_Punkt, data, "OSHB")
        {
            Add(new DePRPOGColor());
            Add(new DeAskUserForValueAttribute("OSHB"));
        }
    }

    class DeOshfPunkt : DePunkt
    {
        public DeOshfPunkt()
            :this(new DeDataOsnowaWysokosciowa("OSHF"))
        {
        }
        public DeOshfPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("OSHF") as BDOT_Punkt, data, "OSHF")
        {
            Add(new DePRPOGColor());
            Add(new DeAskUserForValueAttribute("OSHF"));
        }
    }

    class DeOsmbPunkt : DePunkt
    {
        public DeOsmbPunkt()
            :this(new DeDataOsnowaMagnetyczna("OSMB"))
        {
        }

        public DeOsmbPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("OSMB") as BDOT_Punkt, data, "OSMB")
        {
            Add(new DePRPOGColor());
            Add(new DeAskUserForValueAttribute("OSMB"));
        }
    }

    class DeOsmfPunkt : DePunkt
    {
        public DeOsmfPunkt()
            :this(new DeDataOsnowaMagnetyczna("OSMF"))
        {
        }

        public DeOsmfPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("OSMF") as BDOT_Punkt, data, "OSMF")
        {
            Add(new DePRPOGColor());
            Add(new DeAskUserForValueAttribute("OSMF"));
        }
    }
    class DeOspbPunkt : DePunkt
    {
        public DeOspbPunkt()
            : this(new DeDataOsnowaPozioma("OSPB"))
        {
        }
        public DeOspbPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("OSPB") as BDOT_Punkt, data, "OSPB")
        {
            Add(new DePRPOGColor());
            Add(new DeAskUserForValueAttribute("OSPB"));
        }
    }

    class DeOspfPunkt : DePunkt
    {
        public DeOspfPunkt()
            : this(new DeDataOsnowaPozioma("OSPF"))
        {
        }
        public DeOspfPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("OSPF") as BDOT_Punkt, data, "OSPF")
        {
            Add(new DePRPOGColor());
            Add(new DeAskUserForValueAttribute("OSPF"));
        }
    }

    /// <summary>
    /// OSSH uses the same default data class as OSHB and OSHF, and OSSP below uses the same one as
    /// OSPB and OSPF.
    /// </summary>
    class DeOsshPunkt : DePunkt
    {
        public DeOsshPunkt()
            :this(new DeDataOsnowaWysokosciowa("OSSH"))
        {
        }
        public DeOsshPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("OSSH") as BDOT_Punkt, data, "OSSH")
        {
            Add(new DePRPOGColor());
            Add(new DeAskUserForValueAttribute("OSSH"));
        }
    }

    class DeOsspPunkt : DePunkt
    {
        public DeOsspPunkt()
            : this(new DeDataOsnowaPozioma("OSSP"))
        {
        }
        public DeOsspPunkt(DeData data)
            : base(PlugInApplication.pointsRepo.Get("OSSP") as BDOT_Punkt, data, "OSSP")
        {
            Add(new DePRPOGColor());
            Add(new DeAskUserForValueAttribute("OSSP"));
        }
    }
}
