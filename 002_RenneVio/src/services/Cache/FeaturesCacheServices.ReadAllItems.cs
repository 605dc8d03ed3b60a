using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services.Cache
{
    internal partial class FeaturesCacheServices
    {
        /// <summary>
        /// Wczytuje do cache obiekty zapisane w encjach obszaru modelu aktywnego rysunku
        /// </summary>
        private static void ReadAllItems()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            using (Transaction tr = doc.Database.TransactionManager.StartTransaction())
            {
                importEachEntityFeatures(tr);
                tr.Commit();
            }
        }
    }
}
