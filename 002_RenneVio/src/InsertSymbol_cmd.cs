/*
 * Inserts copies of one symbol block into the current space, each placed by a PointProvider. The
 * block definition is imported from the symbol's path on first use and cached. Each loop pass
 * inserts a reference at the origin in its own transaction, records its id in Items and asks the
 * provider for a position. A failed placement erases that reference and ends the command. A
 * UserBreakError, or an exception whose message is "UserBreak", ends it with OK.
 */
using System;
using BDOT500.Model;
using Library;
using ZWLibrary;
using RenneVio.services;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio
{
    public class InsertSymbol_cmd : Gis_Obiect_cmd
    {
        private BDOT_Punkt symbol;
        private PointProvider _position;
        private BlockReference reference;
        /// <summary>
        /// Interactive form: positions come from a drag jig that prompts using txts.
        /// </summary>
        public InsertSymbol_cmd(BDOT_Punkt symbol, ITextProvider txts)
            : this(symbol, new AskForPointProvider(txts))
        { }

        /// <summary>
        /// Ids of references still in the drawing; one whose placement fails is removed again.
        /// </summary>
        public ObjectIdCollection Items = new ObjectIdCollection();

        public InsertSymbol_cmd(BDOT_Punkt symbol, PointProvider px)
        {
            this.symbol = symbol;
            _position = px;
        }
        /// <summary>
        /// BadDxfSequence from the base step (this command has no switches to run) is still
        /// treated as success here; any other non-OK status stops the command.
        /// </summary>
        public override ErrorStatus Evaluate()
        {
            ErrorStatus r = base.Evaluate();
            if (r == ErrorStatus.BadDxfSequence || r == ErrorStatus.OK)
            {
            }
            else 
                return r;

            // Repeats so the user can place symbol after symbol until a placement fails or a break
            // occurs.
            while (true)
            { 
                using (var tr = doc.TransactionManager.StartTransaction())
                {
                    try
                    {
                        reference = new BlockReference(Point3d.Origin, Definition);
                        r = new BlockInserter(reference, space, tr).Insert();
                        if (r != ErrorStatus.OK)
                        {
                            // A failed insert returns before its id is added to Items.
                            return r;
                        }
                        Items.Add(reference.ObjectId);
                        r = AskForPosition(tr);
                        // A cancelled drag comes back as UserBreak here, so the reference just
                        // inserted is erased and only positioned symbols remain.
                        if (r != ErrorStatus.OK)
                        {
                            (reference as Entity).Erase();
                            Items.Remove(reference.ObjectId);
                            return r;
                        }
                    }
                    catch (UserBreakError ube)
                    {
                        return ErrorStatus.OK;
                    }
                    catch (System.Exception e)
                    {
                        // Exceptions recognised only by the message text "UserBreak" also count as
                        // a normal end.
                        if (e.Message  == "UserBreak")
                        {
                            return ErrorStatus.OK;
                        }
                        else 
                        {
                            ZWLibrary.ZWPrinter.Print(e.Message);
                            // Any other error is printed and reported as NotApplicable, and the
                            // commit in finally still runs.
                            return ErrorStatus.NotApplicable;
                        }
                    }
                    finally
                    {
                        tr.Commit(); //it needs to be here, or draw order doesn't take effect
                    }
                }
            }
        }

        private ErrorStatus AskForPosition(Transaction tr)
        {
            return _position.Move(reference, tr);
        }

        /// <summary>
        /// Imported from SymbolPath on first access and cached in _def. When Import reports
        /// failure, ObjectId.Null is returned, after the import transaction has already been
        /// committed.
        /// </summary>
        private ObjectId Definition
        {
            get
            {
                if (_def.IsNull)
                {
                    BlockImporter bi = new BlockImporter();
                    using (var tr = doc.TransactionManager.StartTransaction())
                    {
                        ErrorStatus r = bi.Import(SymbolPath, dwg, tr, out _def);
                        tr.Commit();
                        if (r != ErrorStatus.OK)
                        {

                            return ObjectId.Null;
                        }
                    }
                }
                return _def;
            }
        }
        private string SymbolPath
        {
            get { return symbol.Path; }
        }
        private ObjectId _def;

        public override string cmdname()
        {
            // The name is fixed here instead of being derived from the type name as in the base.
            return "BDOT500";
        }
    }

    /// <summary>
    /// Test variant that places the symbol at (100, 50, 0) without prompting, so exactly one symbol
    /// is inserted.
    /// </summary>
    public class InsertSymbol_test_cmd:InsertSymbol_cmd
    {
        public InsertSymbol_test_cmd(BDOT_Punkt symbol)
            : base(symbol, new FixedPointProvider(new Point3d(100, 50, 0))) { }
    }
}
