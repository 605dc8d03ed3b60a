using System;
using BDOT500.DataModel;
using RenneVio.model;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    /// <summary>
    /// Keeps the map symbols whose feature data carries a given identifier.
    /// </summary>
    internal class Find_Map_SymbolById : Find_Map_Symbol
    {
        private readonly string _ID;

        public Find_Map_SymbolById(string ID) => this._ID = ID;

        protected override void filter() => this.AllMapsSymbols.ForEach((Action<ObjectId>)(id =>
        {
            ZW_Feature zwFeature = new ZW_Feature(id, this.tr);
            foreach (FeatureBase f in zwFeature.Features)
            {
                // A symbol is added once for every one of its features whose ID_Reader value
                // contains _ID.
                if (global::BDOT500.Services.ID_Reader.Get(f).Contains(this._ID))
                    this.Selected.Add(id);
            }
        }));
    }
}
