/*
 * Adds nullable storey counts above and below ground and a KST kind to the decorator's data. These
 * are null until they are set.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    abstract class DeDataBudynek:DeData,IDeDataBudynek
    {
        public int? liczbaKondygnacjiNadziemnych { get; set; }
        public int? liczbaKondygnacjiPodziemnych { get; set; }
        public RodzajWgKST Rodzaj {get;set;}
    }
}
