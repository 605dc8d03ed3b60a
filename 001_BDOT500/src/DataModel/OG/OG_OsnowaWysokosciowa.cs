/*
 * Height control point with no attributes beyond the base, whose isValid only repeats the base
 * check.
 */
using static BDOT500.DataModel.OG.OG_OsnowaGeodezyjna;

namespace BDOT500.DataModel.OG
{
    public class OG_OsnowaWysokosciowa : OG_OsnowaGeodezyjna
    {
        public OG_OsnowaWysokosciowa() : base() {

        }

        public OG_OsnowaWysokosciowa(KlasaOsnowy KO) : base() {
            KlasaOsnowy = KO;
        }

        public override bool isValid() {
            return base.isValid();
        }
    }
}
