/*
 * A presentation subtype that passes both constructors straight to PrezentacjaGraficzna and adds
 * no members.
 */
using System;

namespace BDOT500.DataModel
{
    public class GES_PrezentacjaGraficzna : PrezentacjaGraficzna
    {
        public GES_PrezentacjaGraficzna() : base() { }
        public GES_PrezentacjaGraficzna(string id, Etykieta e) : base(id, e) { }
    }
}
