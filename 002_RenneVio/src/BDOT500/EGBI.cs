/*
 * Handles EGBI objects. DeEgbi rebuilds its decorator list on every Decorate call and saves its
 * data when its own decoration and the block step complete. EGBI_drawer applies it to
 * EGB_ObiektTrwaleZwiazanyZBudynkiem features. EGBI_PG_drawer applies it to PrezentacjaGraficzna
 * records, creates no label, and reports only the resulting block reference as drawn.
 */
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
using RenneVio.services.CRC;
using RenneVio.BDOT500.EGIB;
using ZWLibrary;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// Draws an outer polygon and an inner offset polygon in black, then groups both into a block
    /// on layer "RenneVio_EGBI".
    /// </summary>
    class DeEgbi : Decorators.Decorators
    {
        /// <summary>
        /// This is the path handed to DeInternalPoligon for the inner polygon's linetype.
        /// </summary>
        string linetypepath;
        DeData data;

        public DeEgbi(string linpath) : this(linpath, new DeDataEGBI())
        { }

        public DeEgbi(string linpath, DeData data)
        {
            this.data = data;
            linetypepath = linpath;
        }

        public DeEgbi(string linpath, EGB_ObiektTrwaleZwiazanyZBudynkiem otz) :
            this(linpath, new DeDataFixedEG_ObiektZwiazany(otz, "EGBI"))
        { }
        public DeEgbi(string linpath, PrezentacjaGraficzna pg) :
            this(linpath, new DeDataFixed_EGB_PrezentacjaGraficzna(pg, "EGBI"))
        { }

        protected virtual void initDecorators()
        {
            // Clearing first keeps repeated Decorate calls from stacking a second set of
            // decorators.
            _decorators.Clear();

            DePoligon poligonl = new DePoligon(LineWeight.LineWeight018, "EGBI");
            poligonl.Add(new DeColor(0, 0, 0));
            
            // The inner polygon uses the separate code "EGBI_1", the value 1 and the linetype
            // path, with the same 018 weight as the outer polygon.
            DeInternalPoligon internal_poligonl = new DeInternalPoligon(1, "EGBI_1", linetypepath, LineWeight.LineWeight018);
            internal_poligonl.Add(new DeColor(0, 0, 0));

            Add(poligonl);
            Add(internal_poligonl);

            DecorationComplete += data.Save;

            asBlock = new Decorators.DeItemsJoinAsBlock(this, "EGBI");
            asBlock.Add(new Decorators.DeLayer("RenneVio_EGBI"));
            Add(asBlock);

            // data.Save is subscribed both here and to this decorator's own DecorationComplete, so
            // it runs on each of the two events.
            asBlock.DecorationComplete += data.Save;
        }
        public DeItemsJoinAsBlock asBlock;

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();
            // The container for the entity is appended last, after the block decorator.
            _decorators.Add(new DeContainer(entity.ObjectId));
            return base.Decorate(entity, ref tr);
        }
    }

    class DeDataEGBI : DeDataEG_ObiektZwiazany
    {
        public DeDataEGBI() : base("EGBI") { }
    }

    class EGBI_drawer : EGB_ObiektyZwiazane_drawer
    {
        public EGBI_drawer(EGB_ObiektTrwaleZwiazanyZBudynkiem feature, Transaction tr) :
            base(feature, tr)
        { }

        protected override Decorator format
        {
            get
            {
                return new DeEgbi(PlugInApplication.Appdata.LinetypesPath, OTZ);
            }
        }
    }

    class EGBI_PG_drawer : EGZwx_PG_drawer
    {
        public EGBI_PG_drawer(PrezentacjaGraficzna feature, Transaction tr, FeatureDataProvider refFinder) :
            base(feature, tr, "EGBI", refFinder)
        { }

        protected override DeEtykieta createSubDrawer(Etykieta etykieta)
        {
            // No label decorator is created for EGBI.
            return null;
        }

        DeEgbi egbi;
        protected override Decorator formatof(GeometryBase geom)
        {
            // The decorator is kept in a field so OnDrawComplete can reach its block reference
            // once drawing ends.
            egbi = new DeEgbi(PlugInApplication.Appdata.LinetypesPath, prezentacja);
            egbi.DecorationComplete += OnDrawComplete;

            return egbi;
        }

        protected void OnDrawComplete(object sender, EntityEventArgs e)
        {
            // Replaces whatever was recorded as drawn with just the block reference. That
            // reference exists only after asBlock has been created during Decorate.
            Drawn.Clear();
            Drawn.Add(egbi.asBlock.Reference.ObjectId);
        }
    }
}
