/*
 * A leader label that shows the given fixed text, with a DeNullDataLabel and the given code.
 */
using RenneVio.services;

namespace RenneVio.BDOT500
{
    abstract class DeRzedna_Description : DeMLeaderEtykieta
    {
        public DeRzedna_Description(string txt, DeDataLabel data, string kod) : base(new FixedText(txt), new DeNullDataLabel(), kod) { }
    }
}
