/*
 * An identifier made of a namespace, a local id and a version time, which converts to and from one
 * underscore-joined string. ToString writes namespace_local_version using
 * DataFormatProvider.Format, and the single-string constructor reads that shape back.
 * OT_IdentyfikatorIIP is the concrete form; it only forwards to these constructors.
 */
using BDOT500.Services;
using System;

namespace BDOT500.DataModel
{
    public class OT_IdentyfikatorIIP : IdentyfikatorIIP
    {
        public OT_IdentyfikatorIIP() : base("", "" , DateTime.UtcNow)
        {
            
        }

        public OT_IdentyfikatorIIP(string nspace, string id, DateTime verId):base(nspace,id,verId)
        {

        }

        public OT_IdentyfikatorIIP(string id) : base(id) { }
    }
    public abstract class IdentyfikatorIIP
    {
        public string lokalnyId;
        public string przestrzenNazw;
        public DateTime wersjaId;

        public IdentyfikatorIIP()
        {
            this.lokalnyId = "";
            this.przestrzenNazw = "";
            this.wersjaId = DateTime.UtcNow;
        }
        public IdentyfikatorIIP(IdentyfikatorIIP id)
        {
            this.lokalnyId = id.lokalnyId;
            this.przestrzenNazw = id.przestrzenNazw;
            this.wersjaId = id.wersjaId;
        }
        public IdentyfikatorIIP(string nspace, string id, DateTime verId)
        {
            this.lokalnyId = id;
            this.przestrzenNazw = nspace;
            this.wersjaId = verId;
        }

        /// <summary>
        /// Splits at the first and last underscore, so the local part may itself contain
        /// underscores: "A_b_c_V" gives namespace A, local id b_c and version text V. With fewer
        /// than two underscores it returns early and leaves both strings null. A version that fails
        /// to parse is swallowed, and wersjaId stays DateTime.MinValue.
        /// </summary>
        public IdentyfikatorIIP(string id)
        {
            int fPos = id.IndexOf('_');
            int lPos = id.LastIndexOf('_');
            if (fPos < 0 || lPos < 0 || fPos == lPos)
            {
                return;
            }
            przestrzenNazw = id.Substring(0, fPos);
            lokalnyId = id.Substring(fPos + 1, lPos - fPos - 1);
            try 
            {
                wersjaId = DateTime.ParseExact(id.Substring(lPos +1), DataFormatProvider.Format, System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat);
            }catch (Exception)
            {

            }

        }

        public override string ToString()
        {
            string ver = wersjaId.ToString(DataFormatProvider.Format);
            return $"{przestrzenNazw}_{lokalnyId}_{ver}";
        }
    }
}
