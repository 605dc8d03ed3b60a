/*
 * Inserts a point symbol block and lets the user drag it into place. Draw runs in one transaction:
 * it looks up the block definition for the decorator's point and inserts a reference at the origin
 * of the current space. It then raises SymbolInserted, moves the reference with the jig from
 * NewMover, raises PointSelected with the final position and decorates it. Subclasses change only
 * the mover or the definition.
 */
using System;
using System.ComponentModel;
using RenneVio.Decorators;
using RenneVio.model;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using Library;
using ZwSoft.ZwCAD.ApplicationServices;
using Application = ZwSoft.ZwCAD.ApplicationServices.Core.Application;
using ZWLibrary;

namespace RenneVio.Commands
{
    class Gis_cmd_InsertPoint : Gis_cmd_Entity_Switch
    {
        protected ITextProvider texts;
        protected BlockReference reference;

        public EventHandler<EntityEventArgs> SymbolInserted;
        public EventHandler<PointEventArgs> PointSelected;
        public Gis_cmd_InsertPoint(Decorator s, ITextProvider ts) : this(ts.get("IDS_AsPoint_KWORD"),s, ts) {
        }

        public Gis_cmd_InsertPoint(string kword, Decorator s, ITextProvider ts) : base(kword, s) {
            texts = ts;
        }

        public override PromptStatus Ask(string promptKWords, string globalKWords)
        {
            // Any draw failure is reported as Cancel, and success as None.
            if (Draw() != ErrorStatus.OK)
                return PromptStatus.Cancel;
            return PromptStatus.None;
        }

        virtual protected JigMover NewMover(ref Transaction tr)
        {
            return new PointPositionJigSelector(reference, "\n" + texts.get("IDS_InsertPoint_Prompt"), tr);
        }

        public override ErrorStatus Draw()
        {
            if (decorator == null)
                return ErrorStatus.BadDxfSequence;
            // The result stays BadDxfSequence if an exception is thrown, because the exception is
            // only logged.
            ErrorStatus result = ErrorStatus.BadDxfSequence;
            Transactionable transactionable = new Transactionable(debuglog);
            try
            {
                transactionable.StartTransaction();
                Transaction tr = transactionable.Tr;
                ObjectId blockDefinitionId = Definition(ref tr);
                if (blockDefinitionId.IsNull)
                {
                    tr.Dispose();
                    return ErrorStatus.KeyNotFound;
                }

                // The reference is created at the origin; the jig below sets its real position.
                reference = new BlockReference(Point3d.Origin, blockDefinitionId);
                ErrorStatus blockInserterError = new BlockInserter(reference, space, tr).Insert();
                if (blockInserterError != ErrorStatus.OK)
                {
                    tr.Dispose();
                    return blockInserterError;
                }

                // Listeners get the inserted reference and the open transaction before the user
                // positions it.
                SymbolInserted?.Invoke(this, new EntityEventArgs(reference, ref tr));

                //specific mover - with and without rotation

                if (!NewMover(ref tr).Evaluate())
                {
                    // A cancelled move erases the inserted reference and reports UserError; the
                    // transaction is still committed in finally.
                    reference.Erase();
                    return ErrorStatus.UserError;
                }
                PointSelected?.Invoke(this, new PointEventArgs(reference.Position));
                decorator.Decorate(reference, ref tr);
                _entity = reference.ObjectId;
                result = ErrorStatus.OK;
            }
            catch (System.Exception ex)
            {
                debuglog.Print(ex.Message);
            }
            finally
            {
                transactionable.CommitTransaction();
            }
            return result;
        }

        virtual protected ObjectId Definition(ref Transaction tr)
        {
            // The decorator must be a DePunkt, whose point selects the block definition.
            return ZW_BDOT_Punkt.Definition((decorator as DePunkt).Punkt, ref tr);
        }

        /// <summary>
        /// This is the current space of the active document, either model space or paper space.
        /// </summary>
        protected ObjectId space => Application.DocumentManager.MdiActiveDocument.Editor.Document.Database.CurrentSpaceId;
    }
}
