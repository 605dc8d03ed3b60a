/*
 * Abstract XML view of a data-model object identifier whose three serialized elements read and
 * write straight through to the wrapped Original. The version field is formatted as text on output
 * and parsed back into a DateTime on input. A small factory picks the concrete wrapper from the
 * identifier's runtime type.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using BDOT500.DataModel;
using BDOT500.DataModel.GESUT;
using BDOT500.GML.GESUT;
using BDOT500.GML.EGIB;

namespace BDOT500.GML
{
    public abstract class IdentyfikatorIIP_GML{
        [XmlIgnore]
        public IdentyfikatorIIP Original;

        /// <summary>
        /// Original must be non-null, because every property below dereferences it.
        /// </summary>
        protected IdentyfikatorIIP_GML(IdentyfikatorIIP id){
            this.Original = id;
        }

        [XmlElement("lokalnyId")]
        public string lokalnyId{
            get{
                return this.Original.lokalnyId;
            }
            set{
                this.Original.lokalnyId = value;
            }
        }

        [XmlElement("przestrzenNazw")]
        public string przestrzenNazw{
            get{
                return this.Original.przestrzenNazw;
            }
            set{
                this.Original.przestrzenNazw = value;
            }
        }

        /// <summary>
        /// The getter formats the stored DateTime with GML_DateFormat.Format. The setter uses
        /// DateTime.Parse, which depends on the current culture and throws on null or unparsable
        /// text.
        /// </summary>
        [XmlElement("wersjaId")]
        public string wersjaId{
            get{
                return GML_DateFormat.Format(this.Original.wersjaId);
            }
            set{
                this.Original.wersjaId = DateTime.Parse(value);
            }
        }
    }

    class IdentyfikatorIIP_GML_Wrapper_Factory{
        /// <summary>
        /// The OT test is made before the GES test. Any identifier of neither type, including null,
        /// gives a null result, so callers must handle a missing wrapper.
        /// </summary>
        public static IdentyfikatorIIP_GML Create(IdentyfikatorIIP id){
            if (id is OT_IdentyfikatorIIP){
                return new OT_IdentyfikatorIIP_GML(id as OT_IdentyfikatorIIP);
            }
            else if (id is GES_IdentyfikatorIIP){
                return new GES_IdentyfikatorIIP_GML(id as GES_IdentyfikatorIIP);
            }

            return null;
        }
    }
}
