/*
 * Passes the code "EGBR" to DeDataEG_ObiektZwiazany and adds nothing else.
 */
using BDOT500.Model;
using BDOT500.DataModel;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    internal class DeDataEGBR : DeDataEG_ObiektZwiazany
    {
        public DeDataEGBR() : base("EGBR") {}
    }
}
