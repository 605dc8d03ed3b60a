/*
 * Declares DeSugn as a plain DeSug, plus a description pairing the fixed text G with code SUGN.
 */
using BDOT500.DataModel;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    class DeSugn : DeSug
    {
        public DeSugn() : base() { }
    }

    class DeSugn_Description : DeSug_Description
    {
        public DeSugn_Description() : base(new FixedText("G"), "SUGN") { }
    }
}
