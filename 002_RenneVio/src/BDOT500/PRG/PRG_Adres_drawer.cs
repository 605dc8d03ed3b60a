/*
 * Draws a PRG_AdresNieruchomosci as a single label. Draw builds a DePrga_Description on the
 * drawer's transaction and draws it. It then saves the feature through Map_DataStoreByXRecord on
 * the label and records the label id in Drawn.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.PRG;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.services;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;

namespace RenneVio.BDOT500.PRG
{
    class PRG_Adres_drawer : FeatureDrawer
    {
        private PRG_AdresNieruchomosci _feature;

        public PRG_Adres_drawer(PRG_AdresNieruchomosci feature, Transaction tr) : base(feature, tr)
        {
            _feature = feature;
        }
        protected override Decorator format { get { return new DePrga_Description(_feature); } }

        public override ErrorStatus Draw()

        {
            var f = new DePrga_Description(_feature);
            f.tr = Tr;
            ErrorStatus er = f.Draw();
            // On a failed draw, nothing is saved or recorded in Drawn.
            if (er != ErrorStatus.OK) return er;
            var store = new Map_DataStoreByXRecord(f.Label, this.Tr);
            store.Save(_feature);

            Drawn.Add(f.Label.ObjectId);
            return ErrorStatus.OK;
        }
    }
}
