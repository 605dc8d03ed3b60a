/*
 * Draws features into the active document in a single transaction using OG_DrawersFactory and
 * counts each successful draw. Features without a drawer are skipped silently. An exception for
 * one feature is printed and does not stop the rest, and the transaction is committed after the
 * whole list.
 */
using System;
using System.Collections.Generic;
using BDOT500.DataModel;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.ApplicationServices.Core;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.services
{
    public class OG_Importer
    {
        OG_DrawersFactory factory;
        public EventHandler<DrawFeatureEventArgs> FeatureDrawComplete;

        /// <summary>
        /// Counts successful draws across all Draw calls on this instance; nothing here resets it.
        /// </summary>
        public int importCounter;

        public ErrorStatus Draw(List<FeatureBase> data)
        {
            using (var tr = Application.DocumentManager.MdiActiveDocument.TransactionManager.StartTransaction())
            {
                this.factory = new OG_DrawersFactory(tr);
                data.ForEach(_f => Draw(_f));
                tr.Commit();
                return ErrorStatus.OK;
            }
        }

        private void Draw(FeatureBase f)
        {
            try
            {

                FeatureDrawer drawer = factory.Create(f);
                if (drawer == null)
                    return;
                if (drawer.Draw() == ErrorStatus.OK)
                {
                    importCounter++;
                    FeatureDrawComplete?.Invoke(this, new DrawFeatureEventArgs(f, drawer, ErrorStatus.OK));
                }
            }
            catch (System.Exception e)
            {
                ZWLibrary.ZWPrinter.Print(e);
            }

        }
    }
}
