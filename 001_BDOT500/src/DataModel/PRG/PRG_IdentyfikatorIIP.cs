/*
 * PRG subtype of IdentyfikatorIIP that adds no members and passes each constructor form straight
 * to the base.
 */
using System;

namespace BDOT500.DataModel.PRG
{
    public class PRG_IdentyfikatorIIP : IdentyfikatorIIP
    {
        public PRG_IdentyfikatorIIP() : base() { }

        public PRG_IdentyfikatorIIP(string nspace, string id, DateTime verId) : base(nspace, id, verId) { }

        public PRG_IdentyfikatorIIP(string id) : base(id) { }

        public PRG_IdentyfikatorIIP(IdentyfikatorIIP id) : base(id) { }
    }
}
