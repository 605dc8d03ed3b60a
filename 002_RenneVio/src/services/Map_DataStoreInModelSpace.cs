using BDOT500.DataModel;
using BDOT500.Services;
using System;
using System.Linq;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.services
{

    public class Map_DataStoreInModelSpace : Map_DataStoreByXRecord
    {
        /// <summary>
        /// Shared by all instances. Each constructor resets it to the current entity count of the
        /// block, and each ID read increments it.
        /// </summary>
        static int idnr;

        public Map_DataStoreInModelSpace(Transaction tr) : this(Blocks.ModelSpace(tr), tr)
        {
        }

        public Map_DataStoreInModelSpace(ObjectId id, Transaction tr) : base(id, tr)
        {
            // Starts numbering at the number of entities in the block, so the first ID is that
            // count plus one.
            idnr = (dbObj as BlockTableRecord).Cast<ObjectId>().Count();
        }
        protected override string ID
        {
            get
            {
                idnr++;
                // Keyed like the entities' features, "<handle>_<index>", so RemoveFeatures finds
                // them in the cache and no erased entity's handle does.
                return base.ID;
            }

        }

        /// <summary>
        /// Model space data is not searched for referenced objects, which also keeps GetAllFeatures
        /// from calling itself again.
        /// </summary>
        protected override Features ReferencedFinder { get { return new Features(); } }
    }

}
