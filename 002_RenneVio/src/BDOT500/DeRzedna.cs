/*
 * A decorator that calls Save on the given data when its DecorationComplete event fires.
 */
using BDOT500.DataModel;
using RenneVio.services;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.BDOT500
{
    public class DeRzedna : Decorators.Decorators
    {
        public DeRzedna(DeData data)
        {
            DecorationComplete += data.Save;
        }
    }
}
