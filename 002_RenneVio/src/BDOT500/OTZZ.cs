/*
 * Draws OTZZ features as a line with a custom hatch, grouped into a block. DeOtzx holds the shared
 * steps and rebuilds its decorator list on each Decorate, adding line weight, linetype, linetype
 * generation and colour. A subclass then adds its hatch and calls AddBlock, whose completion saves
 * the data and resets hatch origins inside the block. DeOtzz supplies the OTZZ hatch, DeDataOTZZ
 * reads geometry back from the block, and the two drawers choose feature or PrezentacjaGraficzna
 * data.
 */
using System;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using System.Windows.Forms;
using System.Windows;

using Color = ZwSoft.ZwCAD.Colors.Color;

using BDOT500;
using BDOT500.DataModel;
using BDOT500.GUI;
using BDOT500.DataModel.Geometry;
using BDOT500.DataModel.EGIB;
using BDOT500.Services;
using NetTopologySuite.Geometries;
using Point = BDOT500.DataModel.Geometry.Point;
using RenneVio.services;
using RenneVio.Decorators;
using netLine2D = NetTopologySuite.Geometries.LineSegment;
using RenneVio.services.CRC;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    internal abstract class DeOtzx : Decorators.Decorators
    {
        readonly DeLineWeight lineWeight;
        readonly DeLinetype linetype;
        string kod;
        readonly DeData data;

        public DeOtzx(string linetype, string ltpath, ZwSoft.ZwCAD.DatabaseServices.LineWeight lineWeight, string kod, DeData data)
        {
            this.kod = kod;

            // The weight and linetype decorators are built once here and re-added on every
            // initDecorators call.
            this.lineWeight = new DeLineWeight(lineWeight);
            this.linetype = new DeLinetype(linetype, ltpath);
            this.data = data;
        }

        public virtual void initDecorators()
        {
            // Cleared first so repeated Decorate calls do not stack duplicate decorators.
            _decorators.Clear();
            Add(lineWeight);
            Add(linetype);
            Add(new DeLinetypeGeneration());
            Add(new DeBDOT500Color());
        }

        public DeItemsJoinAsBlock asBlock;
        protected DeHatch hatch;
        /// <summary>
        /// Colour is added again here so it lands after the hatch a subclass inserts; the block
        /// then groups everything drawn so far under layer "RenneVio_" + kod, e.g. "RenneVio_OTZZ".
        /// </summary>
        public void AddBlock()
        {
            Add(new DeBDOT500Color());

            asBlock = new Decorators.DeItemsJoinAsBlock(this, kod);
            asBlock.Add(new Decorators.DeLayer("RenneVio_" + kod));
            Add(asBlock);
            asBlock.DecorationComplete += data.Save;
            // Subscribed after data.Save, so the data is saved before hatch origins are reset.
            asBlock.DecorationComplete += ReSetHatchOrigin;
        }

        internal void ReSetHatchOrigin(object sender, EventArgs e)
        {
            // Needs hatch to be assigned by a subclass before the block completes. It also needs
            // the event args to be EntityEventArgs carrying the transaction.
            var args = e as EntityEventArgs;
            
            hatch.ReSetHatchOriginsInBlock(asBlock.Reference, args.tr);
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            // The entity's container goes last, after everything initDecorators added, including
            // the block that DeOtzz appends.
            _decorators.Add(new DeContainer(entity.ObjectId));
            return base.Decorate(entity, ref tr);
        }
    }

    internal class DeOtzz : DeOtzx
    {
        public DeOtzz(string ltpath)
            : this(ltpath, new DeDataOTZZ())
        {
        }

        public DeOtzz(string ltpath, DeData data)
            : base("OTZZ", ltpath, ZwSoft.ZwCAD.DatabaseServices.LineWeight.LineWeight018, "OTZZ", data)
        { }

        public DeOtzz(string ltpath, OT_ZagospodarowanieTerenu feature) : 
            this(ltpath, new DeDataFixedOTZx(feature, "OTZZ"))
        { }

        public DeOtzz(string ltpath, PrezentacjaGraficzna feature) :
            this(ltpath, new DeDataFixed_PG(feature, "OTZZ") )
        { }

        public override void initDecorators()
        {
            base.initDecorators();

            hatch = new DeCustomHatch("OTZZ");
            // Colour and the 018 weight are attached to the hatch itself, separately from the
            // line.
            hatch.Add(new DeBDOT500Color());
            hatch.Add(new DeLineWeight(LineWeight.LineWeight018));
            Add(hatch);

            // hatch is assigned above, before AddBlock wires ReSetHatchOrigin, which reads hatch
            // when the block completes.
            AddBlock();
        }
    }

    class DeDataOTZZ : DeData
    {
        protected override string kod
        {
            get
            {
                return "OTZZ";
            }
        }

        public override GeometryBase geometry
        {
            get
            {
                // The drawn result is a block, so the boundary is derived from the block reference
                // rather than from a polyline.
                var b = e as BlockReference;
                
                return geometryProvider.BoundaryFromBlock(b, tr); 
            }
        }
    }

    internal class OTZZ_drawer : OTZx_Linear_drawer
    {
        public OTZZ_drawer(OT_ZagospodarowanieTerenu feature, Transaction tr) : 
            base(feature, tr)
        {
        }

        protected override Decorator format
        {
            get
            {
                return new DeOtzz(PlugInApplication.Appdata.LinetypesPath, bn as OT_ZagospodarowanieTerenu);
            }
        }
    }

    internal class OTZZ_PG_drawer : OTZx_PG_drawer
    {
        public OTZZ_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder = null) :
            base(feature, tr, "OTZZ", refFinder)
        { }

        protected override Decorator formatof(GeometryBase geom)
        {
            // Stored in otzx so OnDrawComplete can use it after decoration.
            otzx = new DeOtzz(PlugInApplication.Appdata.LinetypesPath, prezentacja);
            otzx.DecorationComplete += OnDrawComplete;

            return otzx;
        }
    }
}
