/*
 * Label decorator for OTBU buildings, built on DeBlockEtykieta with block name OTBU_Etykieta and
 * attribute name OTBU. The three-argument constructor adds colour and middle-centre text
 * attachment. The two-argument form chains to it with a DeDataLabel_OT for OTBU before adding its
 * own colour decorator.
 */
using BDOT500.DataModel;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    class DeOtbu_Etykieta : DeBlockEtykieta
    {
        public DeOtbu_Etykieta(string SymbolPath, TextProvider text)
            : this(SymbolPath, text, new DeDataLabel_OT("OTBU"))
        {
            Add(new DeBDOT500Color());
        }

        public DeOtbu_Etykieta(string SymbolPath, TextProvider text, DeDataLabel data)
            : base("OTBU_Etykieta", SymbolPath, text, data, "OTBU")
        {
            Add(new DeBDOT500Color());
            Add(new DeTextAttachement(AttachmentPoint.MiddleCenter));
        }

        protected override string AttributeName => "OTBU";
    }
}
