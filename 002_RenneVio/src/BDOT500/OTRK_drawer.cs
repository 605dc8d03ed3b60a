/*
 * Drawers for OTRK slopes. The feature drawer keeps the linetype path given at construction and
 * formats with a DeOtrk built from the feature. The presentation drawer swaps Itemformat before
 * delegating to the base: it uses a top-edge polygon from Appdata.LinetypesPath for plain geometry
 * and a perpendicular-line format for multicurves.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using System.Collections.Generic;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    internal class OTRK_drawer : OT_Skarpa_drawer
    {
        string path;
        public OTRK_drawer(string linetypePath, OT_Skarpa feature, ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : base(feature, tr)
        {
            path = linetypePath;
        }


        /// <summary>
        /// bn as OT_Skarpa gives null if the feature is another type.
        /// </summary>
        protected override Decorator format => new DeOtrk(path, bn as OT_Skarpa);
    }
    internal class OTRK_PG_drawer : OT_Skarpa_PG_drawer
    {
        public OTRK_PG_drawer(PrezentacjaGraficzna pg, Transaction tr , global::BDOT500.Services.FeaturesProviders.ReferencedFinderById featureFinder) : base(pg, tr ,"OTRK",featureFinder)
        {
        }

        public override ErrorStatus Draw(GeometryBase geometry)
        {
            // Set before base.Draw so that the base call runs with this format. The multicurve
            // overload replaces it with its own format.
            Itemformat = new DeOtrkTop(PlugInApplication.Appdata.LinetypesPath);
            return base.Draw(geometry);
        }
        public override ErrorStatus Draw(MultiCurve multicurve, ref List<Entity> entities)
        {
            Itemformat = new DeOtrkPerpLine();
            // The base result is not used, and this overload returns OK whatever the base call
            // returned.
            base.Draw(multicurve, ref entities);
            return ErrorStatus.OK;
        }
    }
    
        
}
