/*
 * Abstract base for PRG records, holding idIIP, the lifecycle dates and dodatkoweInformacje. Its
 * isValid requires idIIP, and of the PRG subclasses shown, only PRG_JednostkaAdministracyjna calls
 * it.
 */
using System;

namespace BDOT500.DataModel.PRG
{
    public abstract class PRG_OgolnyObiekt : FeatureBase, IDatable
    {
        public PRG_IdentyfikatorIIP idIIP { get; set; }
        public DateTime startObiekt { get; set; }
        public DateTime startWersjaObiekt { get; set; }
        public DateTime? koniecWersjaObiekt { get; set; }
        public DateTime? koniecObiekt { get; set; }
        public string dodatkoweInformacje { get; set; }

        public override bool isValid()
        {
            if (idIIP == null)
                return false;

            return true;
        }

        protected PRG_OgolnyObiekt() { }
    }
}
