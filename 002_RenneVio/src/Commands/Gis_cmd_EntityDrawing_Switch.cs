/*
 * Defines command switches that each get one entity from the user and then call
 * Gis_cmd_Entity_Switch.Draw, which decorates the id stored in _entity inside a transaction. Each
 * Ask runs Draw and turns a non-OK result into PromptStatus.Cancel. Some switches add steps after
 * formatting. The line switch keeps inserting labels, and the polygon-with-block switch inserts a
 * point and then joins both objects into a block. The lamp command first asks for a light source
 * count and then chooses a single-point or multi-point switch.
 */
using System;

using BDOT500.DataModel.GESUT;
using BDOT500.ProjektMapy;

using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.model;
using RenneVio.Commands.GESUT;

using ZWLibrary;

using ZwSoft.ZwCAD.DatabaseServices;

using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.EditorInput;
using Exception = System.Exception;

namespace RenneVio.Commands
{
    /// <summary>
    /// Uses the DrawCircle drawer with the minimum radius minR, which defaults to 0. Formatting
    /// comes from the base Draw.
    /// </summary>
    class Gis_cmd_DrawCircle:Gis_cmd_Drawn_Entity_Switch
    {
        public Gis_cmd_DrawCircle(string kword, Decorator decorator, Library.ITextProvider ts, double minR=0) : base(kword, decorator, ts)
        {
            drawer = new DrawCircle(ts, minR);
        }
    }

    class Gis_cmd_DrawLineBy2Points : Gis_cmd_DrawLine
    {
        internal Gis_cmd_DrawLineBy2Points(Decorator decorator, Library.ITextProvider ts) : base(decorator, ts)
        { }

        internal Gis_cmd_DrawLineBy2Points(string kword, Decorator decorator, Library.ITextProvider ts) : base(kword, decorator, ts) { }

        /// <summary>
        /// Builds a new drawer on each read, using the virtual prompts, so a subclass can change
        /// the wording without overriding Draw.
        /// </summary>
        protected override EntityProvider drawer
        {
            get { return new DrawPolylineby2Points(beginPrompt, nextPrompt); }
        }

        protected virtual string beginPrompt
        {
            get { return texts.get("IDS_PickPolylineBegin_Prompt"); }
        }

        protected virtual string nextPrompt
        {
            get { return texts.get("IDS_PickPolylineNextPoint_Prompt"); }
        }
    }

    /// <summary>
    /// Draws a polyline, decorates it, and then attaches any number of labels to it or to the block
    /// that holds its data.
    /// </summary>
    class Gis_cmd_DrawLineWithManyDescriptions : Gis_cmd_Entity_Switch
    {
        protected Library.ITextProvider texts;
        protected DeEtykieta description;
        
        public Gis_cmd_DrawLineWithManyDescriptions(Decorator decorator, Decorator desc, Library.ITextProvider ts) : this(ts.get("IDS_AsPolyline_KWORD"), decorator, desc, ts)
        {
            description = desc as DeEtykieta;
        }

        public Gis_cmd_DrawLineWithManyDescriptions(string KWord, Decorator decorator, Decorator desc, Library.ITextProvider ts) : base(KWord, decorator)
        {
            description = desc as DeEtykieta;
            texts = ts;
        }

        /// <summary>
        /// Ask reports Cancel for any failed Draw, so the caller cannot tell a user break from a
        /// decoration error.
        /// </summary>
        public override PromptStatus Ask(string promptKWords, string globalKWords)
        {
            if (Draw() != ErrorStatus.OK)
            { return PromptStatus.Cancel; }

            return PromptStatus.None;
        }

        public override ErrorStatus Draw()
        {
            var drawer = new DrawPolyline(texts.get("IDS_PickPolylineBegin_Prompt"), texts.get("IDS_PickPolylineNextPoint_Prompt"));
            // An empty id from the drawer is rejected as InvalidInput by the base Draw.
            _entity = drawer.Get();

            ErrorStatus error = base.Draw();
            if (error != ErrorStatus.OK)
            { return error; }

            // By this point the line is already committed, so later label errors cannot undo it.
            Gis_cmd_InsertDescription cmd_description = createdesc();
            // Labels repeat while each insert returns OK. UserBreak, which is how the user ends
            // labelling, counts as success. Any other error is passed back to the caller.
            do
            {
                error = cmd_description.Draw();

                if (error == ErrorStatus.UserBreak)
                {
                    return ErrorStatus.OK;
                }

            }
            while (error == ErrorStatus.OK);
            return error;
        }

        protected virtual Gis_cmd_InsertDescription createdesc()
        {
            // A decorator that joins the line into a block (e.g. SUEP's symbols) keeps the data on
            // that block, and the drawn line is gone; the label then describes the block.
            if (decorator is IDataStore store)
            { return new Gis_cmd_InsertDescriptionToAxis(new PreselectedEntity(store.DataStore), description, texts); }
            // Without a data-store decorator, the labels point at the polyline that was just
            // drawn.
            return new Gis_cmd_InsertDescriptionToAxis(new PreselectedEntity(_entity), description, texts);
        }
    }

    class Gis_cmd_DrawDoubleLineWithManyDescriptions: Gis_cmd_DrawLineWithManyDescriptions
    {
        public Gis_cmd_DrawDoubleLineWithManyDescriptions(Decorator decorator, Decorator desc, Library.ITextProvider ts) : base(decorator, desc, ts) { }

        public Gis_cmd_DrawDoubleLineWithManyDescriptions(string KWord, Decorator decorator, Decorator desc, Library.ITextProvider ts)
            :base(KWord, decorator, desc, ts)
        { }

        /// <summary>
        /// For a DeDoubleLine decorator, the labels target the object id held in its
        /// asBlock.Reference. Any other decorator falls back to the base choice.
        /// </summary>
        protected override Gis_cmd_InsertDescription createdesc()
        {
            DeDoubleLine dl = decorator as DeDoubleLine;
            if (dl == null)
            { return base.createdesc(); }

            var btrId = dl.asBlock.Reference.ObjectId;
            return new Gis_cmd_InsertDescriptionToAxis(new PreselectedEntity(btrId), description, texts);
        }
    }

    /// <summary>
    /// A subclass must set drawer before Draw is called, as Gis_cmd_DrawCircle does in its
    /// constructor.
    /// </summary>
    class Gis_cmd_Drawn_Entity_Switch:Gis_cmd_Entity_Switch
    {
        protected Library.ITextProvider texts;

        protected DrawEntity drawer;

        /// <summary>
        /// Passes on the drawer's point events with this switch as the sender.
        /// </summary>
        public EventHandler<EventArgs> PointSelected;

        public Gis_cmd_Drawn_Entity_Switch(string kword, Decorator decorator, Library.ITextProvider ts) : base(kword, decorator)
        {
            texts = ts;
        }

        public override PromptStatus Ask(string promptKWords, string globalKWords)
        {
            if (Draw() != ErrorStatus.OK)
            { return PromptStatus.Cancel; }

            return PromptStatus.None;
        }

        public override ErrorStatus Draw()
        {
            drawer.PointSelected += onPointSelected;
            _entity = drawer.Get();
            // A null id means the user gave no entity, so the result is UserBreak and nothing is
            // formatted.
            if (_entity == ObjectId.Null)
            { return ErrorStatus.UserBreak; }

            ErrorStatus error = base.Draw(); 
            if (error != ErrorStatus.OK)
            { return error; }

            return ErrorStatus.OK;
        }

        private void onPointSelected(object sender, EventArgs e)
        {
            PointSelected?.Invoke(this, e);
        }

        protected virtual string NamePrefix
        {
            get { return "xxx"; }
        }

        /// <summary>
        /// Collects _entity and, when the decorator is a Decorators.Decorators, its Drawn id as
        /// well.
        /// </summary>
        private ObjectIdCollection ItemsToJoin
        {
            get
            {
                ObjectIdCollection items = new ObjectIdCollection();
                items.Add(_entity);

                var d = decorator as Decorators.Decorators;
                if (d != null)
                { items.Add(d.Drawn); }

                return items;
            }
        }
    }

    /// <summary>
    /// Draws a closed outline and runs the EntityDrawn hook. It then rejects missing outlines and
    /// outlines with fewer than three vertices, and only then decorates the outline.
    /// </summary>
    public class Gis_cmd_DrawPolygon : Gis_cmd_Entity_Switch
    {
        protected Library.ITextProvider texts;

        public EventHandler<EventArgs> PointSelected;

        private DrawPoligon drawer;

        public Gis_cmd_DrawPolygon(Decorator decorator, Library.ITextProvider ts) : this(ts.get("IDS_AsPolygon_KWORD"), decorator, ts)
        { }

        public Gis_cmd_DrawPolygon(string kword, Decorator decorator, Library.ITextProvider ts) : base(kword, decorator)
        {
            texts = ts;
        }

        public override PromptStatus Ask(string promptKWords, string globalKWords)
        {
            if (Draw() != ErrorStatus.OK)
            { return PromptStatus.Cancel; }

            return PromptStatus.None;
        }
        public override ErrorStatus Draw()
        {
            // A new drawer is built on each Draw, so event subscriptions do not pile up across
            // calls.
            this.drawer = new DrawPoligon(texts.get("IDS_PickPolygonBegin_Prompt"), texts.get("IDS_PickPolygonNextPoint_Prompt"));
            drawer.PointSelected += onPointSelected;
            _entity = drawer.Get();

            // The hook runs before the validity check, so an override may see a null or invalid
            // _entity.
            ErrorStatus error = EntityDrawn();
            if (error != ErrorStatus.OK)
            { return error; }
            // A cancelled pick leaves _entity null, which is reported as InvalidInput.
            if (_entity.IsNull || !_entity.IsValid)
            { return ErrorStatus.InvalidInput; }
            // For example, two clicks give a 2-vertex polyline. It is erased, the message is
            // printed, and InvalidInput is returned.
            if (!hasAtLeast3Vertices(true))
            { ZWPrinter.Print(Environment.NewLine + texts.get("IDS_PickPolygon_LessThan3Vertices"));
                return ErrorStatus.InvalidInput; }

            error = base.Draw();
            if (error != ErrorStatus.OK)
            { return error; }

            return ErrorStatus.OK;
        }

        private void onPointSelected(EventArgs e)
        {
            PointSelected?.Invoke(this, e);
        }

        /// <summary>
        /// Extension point for subclasses. A non-OK result aborts Draw before validation and
        /// formatting.
        /// </summary>
        public virtual ErrorStatus EntityDrawn()
        {
            return ErrorStatus.OK;
        }
    }

    partial class Gis_cmd_DrawPolygonWithBlock: Gis_cmd_Entity_Switch
    {
        Library.ITextProvider texts;
        /// <summary>
        /// Point switch run after the polygon. Its Drawn id becomes the second member of the block.
        /// </summary>
        Gis_cmd_InsertPoint pt_cmd;
        /// <summary>
        /// Block reference id. It stays ObjectId.Null until JoinAsBlock succeeds.
        /// </summary>
        ObjectId reference;

        public Gis_cmd_DrawPolygonWithBlock(string KWord, Decorator decorator, DePunkt pt, Library.ITextProvider ts, string nameprefix) : base(KWord, decorator)
        {
            texts = ts;
            pt_cmd = new Gis_cmd_InsertPoint(pt, texts);
            NamePrefix = nameprefix;
        }

        public override PromptStatus Ask(string promptKWords, string globalKWords)
        {
            if (Draw() != ErrorStatus.OK)
            { return PromptStatus.Cancel; }

            return PromptStatus.None;
        }
        
        /// <summary>
        /// Steps run in order: pick the polygon, decorate it, insert the point, join both into a
        /// block. If the user breaks at the point step, the result is OK but nothing is joined, so
        /// the polygon stays decorated and Drawn returns Null.
        /// </summary>
        public override ErrorStatus Draw()
        {
            EntityProvider drawer = new DrawPoligon(texts.get("IDS_PickPolygonBegin_Prompt"), texts.get("IDS_PickPolygonNextPoint_Prompt"));
            _entity = drawer.Get();

            ErrorStatus error = base.Draw(); 
            if (error != ErrorStatus.OK)
            { return error; }

            error = pt_cmd.Draw();
            if (error == ErrorStatus.UserBreak)
            { return ErrorStatus.OK; }

            if (error != ErrorStatus.OK)
            { return error; }

            error = JoinAsBlock();
            if (error != ErrorStatus.OK)
            { return error; }

            return ErrorStatus.OK;
        }

        /// <summary>
        /// Returns a new collection on each read, holding the polygon first and the point second.
        /// </summary>
        private ObjectIdCollection items
        {
            get {
                ObjectIdCollection items = new ObjectIdCollection();
                items.Add(_entity);
                items.Add(pt_cmd.Drawn);

                return items;
            }
        }

        public virtual string NamePrefix { get; }

        /// <summary>
        /// Returns the joined block reference instead of the polygon.
        /// </summary>
        public override ObjectId Drawn
        {
            get { return reference; }
        }

        /// <summary>
        /// Copies the polygon and the point into a new pseudo-anonymous block named from
        /// NamePrefix, inserts it at the origin in the polygon's space and erases the originals.
        /// </summary>
        private ErrorStatus JoinAsBlock()
        {
            Transactionable transactionable = new Transactionable(debuglog);
            transactionable.StartTransaction();
            Transaction tr = transactionable.Tr;
            BlockTableRecord bt = BlockFactory.CreatePseudoAnonymous(NamePrefix, tr);
            // Copies the polygon and the point into the new block definition.
            new BlockDef(bt.ObjectId).Insert(items, tr);
            Entity polygon = tr.GetObject(_entity, OpenMode.ForRead) as Entity;
            var blockReference = new BlockReference(ZwSoft.ZwCAD.Geometry.Point3d.Origin, bt.ObjectId);
            // The reference goes into polygon.BlockId, the space that owns the polygon.
            ErrorStatus error = new BlockInserter(blockReference, polygon.BlockId, tr).Insert();
            // The transaction is disposed without a commit, so the new block definition and the
            // copies are dropped.
            if (error != ErrorStatus.OK)
            {
                tr.Dispose();
                return error;
            }
            // The originals are erased only after the copies and the reference exist.
            foreach (ObjectId id in items)
                tr.GetObject(id, OpenMode.ForWrite).Erase();
            reference = blockReference.ObjectId;
            transactionable.CommitTransaction();
            return ErrorStatus.OK;
        }
    }

    /// <summary>
    /// Takes its block definition from the Punkt of the decorator. The decorator must therefore be
    /// a DePunkt, or the cast yields null and the call throws.
    /// </summary>
    class Gis_cmd_InsertDynamicBlock:Gis_cmd_InsertPoint
    {
        public Gis_cmd_InsertDynamicBlock(Decorator s, Library.ITextProvider ts) : base(s, ts)
        {
        }

        protected override ObjectId Definition(ref Transaction tr)
        {
            return ZW_BDOT_Punkt.Definition(((decorator as DePunkt)).Punkt, ref tr);
        }
    }

    /// <summary>
    /// Asks how many light sources to draw. For a count of 1 it adds a single-point switch with
    /// point; for a larger count it adds a Gis_cmd_DrawLamp built on the sketch and multipoint.
    /// Then the base Evaluate runs.
    /// </summary>
    abstract class Gis_cmd_Lamps : SUEx_cmd
    {
        protected Library.ITextProvider texts;
        protected LampDrawer sketch;

        public Gis_cmd_Lamps(LampDrawer sketch, Library.ITextProvider txts, GES_RodzajUrzadzElektr rodzaj)
        {
            this.sketch = sketch;
            texts = txts;
            // The data object is built from the device kind and the sketch prefix.
            data = new DeDataGESSUE(rodzaj, sketch._prefix);
        }

        /// <summary>
        /// Overwritten by the prompt result before it is read.
        /// </summary>
        protected int LampsCnt = 1;

        public override ErrorStatus Evaluate()
        {
            ErrorStatus error = AskForLightSourceCnt();
            if (error != ErrorStatus.OK)
            {  return error; }

            // For example, an answer of 3 sets sketch.Lamps to 3 and takes the multi-point branch.
            if (LampsCnt == 1)
            { _switches.Add(new Gis_cmd_InsertPoint(point, texts)); }
            else
            {
                sketch.Lamps = LampsCnt;
                _switches.Add(new Gis_cmd_DrawLamp(sketch, multipoint, txts));
            }
            // Runs only after the chosen switch has been added to _switches.
            return base.Evaluate();
        }

        protected override Decorator point
        {
            get;
        }

        protected abstract Decorator multipoint { get; }

        private ErrorStatus AskForLightSourceCnt()
        {
            var res = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.GetInteger(AskForLightCntOptions);
            if (res.Status != PromptStatus.OK)
            {        
                // Esc or any other non-OK prompt result stops Evaluate before any switch is added.
                return ErrorStatus.UserBreak;
            }
            LampsCnt = res.Value;

            return ErrorStatus.OK;
        }

        /// <summary>
        /// Negative, zero and empty answers are rejected, so LampsCnt is at least 1.
        /// </summary>
        PromptIntegerOptions AskForLightCntOptions
        {
            get
            {
                PromptIntegerOptions opt = new PromptIntegerOptions(texts.get("IDS_AskForLightCnt_Prompt"));
                opt.AllowNegative = false;        //sets Allow Negative property
                opt.AllowNone = false;            //sets Allow Nothing(press [ENTER]) property
                opt.AllowZero = false;
                return opt;
            }
        }
    }
}
