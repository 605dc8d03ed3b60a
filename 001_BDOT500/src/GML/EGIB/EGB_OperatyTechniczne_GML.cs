/*
 * Holds a collection of technical survey records for XML handling; its only member is excluded
 * from serialization, so it writes no child elements.
 */
using System.Xml.Serialization;
using BDOT500.DataModel.EGIB;

namespace BDOT500.GML.EGIB {
  public class EGB_OperatyTechniczne_GML {
    public EGB_OperatyTechniczne_GML(EGB_OperatyTechniczne egb) {
      Operaty = egb;
    }

    public EGB_OperatyTechniczne_GML() {
      Operaty = new EGB_OperatyTechniczne();
    }

    [XmlIgnore]
    public EGB_OperatyTechniczne Operaty { get; set; }
  }
}
