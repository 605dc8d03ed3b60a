/*
 * Decorates OTKZ features as either a curve or a polygon. For a curve, DeOtkzLine rebuilds its
 * chain on every Decorate: linetype generation, 0.35 weight, the OTKZ linetype from linetypePath,
 * colour, end symbols, a block joiner on layer RenneVio_OTKZ whose completion saves the data, and
 * finally a DeContainer for the source entity. DeOtkzEndings inserts one block symbol at each end
 * of the curve, turning the end one by π, and styles each with its own weight, linetype and colour
 * children. DeOtkzPoligon only fixes the tag, path, weight and data for the DeBDOT500Poligon base.
 */
using System;
using BDOT500.DataModel;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.services;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Line variant: a generated linetype plus block symbols at both ends, joined into a block on
    /// layer RenneVio_OTKZ.
    /// </summary>
    class DeOtkzLine : Decorators.Decorators
    {
        /// <summary>
        /// Passed to DeLinetype and DeOtkzEndings; linetypeItemsPath goes only to the endings, as
        /// their base's argument.
        /// </summary>
        private string linetypePath;
        private string linetypeItemsPath;

        public DeItemsJoinAsBlock asBlock;
        private DeData data;

        public DeOtkzLine(string linetypePath, string linetypeItemsPath)
            : this(linetypePath, linetypeItemsPath, new DeDataOTKom(OT_RodzajKomunikacja.przepust, "OTKZ"))
        {
        }
        public DeOtkzLine(string linetypePath, string linetypeItemsPath, DeData data)
        {
            this.linetypePath = linetypePath;
            this.linetypeItemsPath = linetypeItemsPath;
            this.data = data;
        }
        public DeOtkzLine(string linetypePath, string linetypeItemsPath, OT_Komunikacja komunikacja)
            : this(linetypePath, linetypeItemsPath, new DeDataFixedOTKom(komunikacja, "OTKZ"))
        {
        }
        /// <summary>
        /// This overload tags the data "OTKZ", as the polygon overload does.
        /// </summary>
        public DeOtkzLine(string linetypePath, string linetypeItemsPath, PrezentacjaGraficzna pg)
            : this(linetypePath, linetypeItemsPath, new DeDataFixed_OT_PrezentacjaGraficzna(pg, "OTKZ"))
        {
        }
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            // Added after initDecorators, as the last child, since it needs the ObjectId of the
            // entity being decorated.
            DeContainer c = new DeContainer(entity.ObjectId);
            Add(c);

            ErrorStatus err = base.Decorate(entity, ref tr);
            if (err != ErrorStatus.OK)
                return err;
            return ErrorStatus.OK;
        }
        protected virtual void initDecorators()
        {
            _decorators.Clear();
            Add(new DeLinetypeGeneration());
            Add(new DeLineWeight(LineWeight.LineWeight035));
            Add(new DeLinetype("OTKZ", linetypePath));
            Add(new DeBDOT500Color());
            Add(new DeOtkzEndings(linetypePath, linetypeItemsPath));

            // A new joiner on each call, so asBlock, which OTKZ_PG_drawer reads after completion,
            // points at the latest block.
            asBlock = new DeItemsJoinAsBlock(this, "OTKZ");
            asBlock.Add(new DeLayer("RenneVio_OTKZ"));

            Add(asBlock);

            asBlock.DecorationComplete += data.Save;
        }
    }

    /// <summary>
    /// Adds no behaviour of its own; every overload funnels into the base with tag OTKZ and weight
    /// 0.35.
    /// </summary>
    class DeOtkzPoligon : DeBDOT500Poligon
    {
        public DeOtkzPoligon(string linetypePath)
            : this(linetypePath, new DeDataOTKom(OT_RodzajKomunikacja.przepust, "OTKZ"))
        {
        }
        public DeOtkzPoligon(string linetypePath, DeData data)
            : base("OTKZ", linetypePath, LineWeight.LineWeight035, data)
        {
        }
        public DeOtkzPoligon(string linetypePath, OT_Komunikacja feature)
            : this(linetypePath, new DeDataFixedOTKom(feature, "OTKZ"))
        {
        }
        public DeOtkzPoligon(string linetypePath, PrezentacjaGraficzna pg)
            : this(linetypePath, new DeDataFixed_OT_PrezentacjaGraficzna(pg, "OTKZ"))
        {
        }
    }

    class DeOtkzEndings : DeLinetypeAsBlocks
    {
        BlockReference StartSymbol;
        BlockReference EndSymbol;

        public DeOtkzEndings(string linetypePath, string linetypeItemsPath)
            : base(linetypeItemsPath)
        {
            Add(new DeLineWeight(LineWeight.LineWeight035));
            Add(new DeLinetype("OTKZ", linetypePath));
            Add(new DeBDOT500Color());
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            _tr = tr;
            axis = entity as Curve;
            // Non-curve input stops here with InvalidInput, before any symbol is inserted.
            if (axis == null)
                return ErrorStatus.InvalidInput;

            Point3d p1 = axis.StartPoint;
            Point3d p2 = axis.EndPoint;

            ErrorStatus err = Insert(p1, out StartSymbol);
            if (err != ErrorStatus.OK)
                return err;
            // Applies this decorator's own children (weight, linetype, colour) to the inserted
            // reference.
            base.Decorate(StartSymbol, ref _tr);

            err = Insert(p2, out EndSymbol);
            if (err != ErrorStatus.OK)
                return err;
            // Adding π turns the end symbol half a turn from the rotation Insert gave it; for
            // example, 0.3 rad becomes about 3.44.
            EndSymbol.Rotation += Math.PI;
            base.Decorate(EndSymbol, ref _tr);

            return ErrorStatus.OK;
        }

        protected override ErrorStatus InsertSymbol(double curentDist)
        {
            return ErrorStatus.NotImplementedYet;
        }

        protected override string SymbolTemplate => "OTKZ";
        protected override double StartDist => 0;

        /// <summary>
        /// Returns the ids of whichever end symbols exist; the collection is empty before Decorate.
        /// </summary>
        public override ObjectIdCollection Drawn
        {
            get
            {
                ObjectIdCollection c = new ObjectIdCollection();
                if (StartSymbol != null)
                    c.Add(StartSymbol.ObjectId);
                if (EndSymbol != null)
                    c.Add(EndSymbol.ObjectId);

                return c;
            }
        }

    }
}
