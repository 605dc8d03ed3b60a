using System;
using System.Collections.Generic;
using System.Linq;
using BDOT500;
using BDOT500.DataModel;
using RenneVio.services;
using RenneVio.Commands;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

#if ZWCAD
using HostMgd.ApplicationServices;
#else
using Application = ZwSoft.ZwCAD.ApplicationServices.Application;
#endif






namespace RenneVio.Commands.Tools
{
    public abstract class Vertex_cmd : RenneVio_cmd
    {
        protected ObjectId selId;
        protected Library.ITextProvider txts = new services.RenneVioTexts();

        // event do przekazania zdarzenia odpalenia komendy 
        protected EventHandler<PointEventArgs> PointSelected;

        public override ErrorStatus Evaluate()
        {
            try 
            {
                var entSelector = new EntitySelector(txts.get("IDS_AddVertex_SelectSymbol_Prompt"), txts.get("IDS_AddVertex_RejectSymbol_Prompt"));
                ErrorStatus status = entSelector.AskForEntity();
                if (status != ErrorStatus.OK) return status;

                selId = entSelector.Selected;
                var ptSelector = new PointSelector(txts.get("IDS_AddVertex_Point_Prompt"));
                status = ptSelector.Evaluate();
                if (status != ErrorStatus.OK) return status;
                // call subscriber method
                PointSelected?.Invoke(this, new PointEventArgs(ptSelector.Selected));
                Regen.Run();
            } catch (System.Exception ex)
            {
                if (ex is UserBreakError) return ErrorStatus.OK;
            }

            return ErrorStatus.OK;
        }

        /// <summary>
        /// metoda wywołująca command która insertuje wierzchołek do wielolinii (odpala event)
        /// </summary>
        protected void Run()
        {
            if (Initialize() != ErrorStatus.OK) return;
            Evaluate();
        }
    }

    public class AddVertex_cmd : Vertex_cmd
    {
        const string _cmd = "Map_AddVertex";
        public override string cmdname()
        {
            return _cmd;
        }

        [CommandMethod("Map_AddVertex")]
        public static void Map_AddVertex()
        {
            var cmd = new AddVertex_cmd();
            cmd.PointSelected += new EventHandler<PointEventArgs>(cmd.addPoint);
            cmd.Run();
        }

        private void addPoint(object sender, PointEventArgs e)
        {
            using (Transaction tr = Application.DocumentManager.MdiActiveDocument.TransactionManager.StartTransaction())
            {
                var updater = new ZW_FeaturePointAppender(selId, tr);
                updater.Append(e.Point);
                ZW_Feature_Symbol_Updater.Evaluate(selId, tr);
                tr.Commit();
            }
        }
    }

    public class RemoveVertex_cmd : Vertex_cmd
    {
        const string _cmd = "Map_RemoveVertex";
        public override string cmdname()
        {
            return _cmd;
        }

        [CommandMethod("Map_RemoveVertex")]
        public static void Map_RemoveVertex()
        {
            var cmd = new RemoveVertex_cmd();
            cmd.PointSelected += new EventHandler<PointEventArgs>(cmd.removePoint);
            cmd.Run();
        }

        private void removePoint(object sender, PointEventArgs e)
        {
            using (Transaction tr = Application.DocumentManager.MdiActiveDocument.TransactionManager.StartTransaction())
            {
                var updater = new ZW_FeaturePointRemover(selId, tr);
                updater.Remove(e.Point);
                ZW_Feature_Symbol_Updater.Evaluate(selId, tr);
                tr.Commit();
            }
        }
    }
}
