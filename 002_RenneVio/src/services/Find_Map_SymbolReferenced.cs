using System;
using RenneVio.model;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    /// <summary>
    /// Keeps the map symbols whose features refer to a given master identifier.
    /// </summary>
    internal class Find_Map_SymbolReferenced : Find_Map_Symbol
    {
        private string _masterId;

        public Find_Map_SymbolReferenced(string masterId) => this._masterId = masterId;

        protected override void filter() => this.AllMapsSymbols.ForEach((Action<ObjectId>)(id =>
        {
            ZW_Feature zwFeature = new ZW_Feature(id, this.tr);
            foreach (global::BDOT500.DataModel.FeatureBase f in zwFeature.Features)
            {
                if (f != null && f is global::BDOT500.DataModel.IReferencable)
                {
                    global::BDOT500.DataModel.IReferencable iref = (global::BDOT500.DataModel.IReferencable)f;
                    // Referenced is a string, so this is a substring test: a masterId of "12" also
                    // matches "X12Y". Null or empty references are skipped.
                    if (!string.IsNullOrEmpty(iref.Referenced) && iref.Referenced.Contains(this._masterId))
                        this.Selected.Add(id);
                }
            }
        }));
    }
}
