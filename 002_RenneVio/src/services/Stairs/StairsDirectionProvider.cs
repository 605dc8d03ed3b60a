/*
 * Contract with an Update method shaped as an event handler, taking a sender and EventArgs.
 */
using System;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.services.Stairs
{
    public interface StairsDirectionProvider
    {
        void Update(object sender, EventArgs e);
    }
}
