using System;
using System.Linq;
using BDOT500.Services;
using RenneVio.Commands;
using RenneVio.services;
using RenneVio.services.Cache;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.tests;


#if ZWCAD
using HostMgd.ApplicationServices;
#else
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
#endif

namespace RenneVio.Commands.Cache
{
    public class Features_Cache_Info_cmd
    {
        [CommandMethod("Gis_Cache_Info")]
        public static void Gis_Cache_Info()
        {
            foreach (var entry in FeaturesCacheServices._features.Features)
            {
                ZWPrinter.NewLine();
                ZWPrinter.Print(entry.Value.GetType().ToString());
                ZWPrinter.Print(" " + ID_Reader.Get(entry.Value));
            }
            ZWPrinter.NewLine();
            ZWPrinter.Print(FeaturesCacheServices._features.Features.Count);
        }
    }
}
