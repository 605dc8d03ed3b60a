/*
 * Identifier subtype whose constructors only forward to IdentyfikatorIIP.
 */
using System;

namespace BDOT500.DataModel.GESUT
{
    public class GES_IdentyfikatorIIP : IdentyfikatorIIP
    {
        public GES_IdentyfikatorIIP(string id)  : base(id) { }
        /// <summary>
        /// Empty namespace and id, with the version stamped at the current local time.
        /// </summary>
        public GES_IdentyfikatorIIP() : base("","",DateTime.Now) { }
        public GES_IdentyfikatorIIP(string nspace, string id, DateTime verId) 
            : base(nspace,id,verId) { }
    }
}
