/*
 * Draws a batch of features into the drawing inside one transaction and links each drawn feature
 * with its graphical presentation (PrezentacjaGraficzna). Draw(list) tracks a DrawState for each
 * distinct feature, creates a DrawersFactory bound to the transaction, and draws every feature not
 * yet drawn or failed. For each feature, its drawer draws it, and a presentation in the batch that
 * references it is looked up. The related feature's data is then written through
 * drawersFactory.DataSaver. The class hooks its own state tracking to FeatureDrawComplete and
 * DrawFailed and reports progress through its public events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BDOT500;
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using BDOT500.Services;
using BDOT500.Services.FeaturesProviders;
using RenneVio.BDOT500;
using RenneVio.services.Drawers;
using ZwSoft.ZwCAD.ApplicationServices.Core;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using IGeometrable = BDOT500.DataModel.IGeometrable;

namespace RenneVio.services
{
    internal class FeaturesImporter    
    {
        string linspath;
        protected DrawersFactory drawersFactory;

        enum DrawState
        {
            NotAnalysedYet,
            Drawn,
            Error
        }

        /// <summary>
        /// Handlers added from outside run after MarkFailedDrawn, which the constructor attaches
        /// first.
        /// </summary>
        public EventHandler<DrawFeatureEventArgs> DrawFailed;
        public EventHandler<DrawFeatureEventArgs> FeatureDrawComplete;
        public EventHandler<GeometryEventArgs> GeometryDrawn;
        public EventHandler DrawWillBegin;
        public EventHandler DrawComplete;
        /// <summary>
        /// Must be set before Draw runs: it is passed to the factory and, when a presentation is
        /// drawn, also cast to FeatureDataProvider.
        /// </summary>
        public ReferencedFinderById ReferencedFinder;

        /// <summary>
        /// Per-run state of each distinct feature, rebuilt at the start of every Draw(list) call.
        /// </summary>
        private Dictionary<FeatureBase, DrawState> FeaturesToDraw;

        private void OnGeometryDrawn(object sender, GeometryEventArgs e)
        {
            GeometryDrawn?.Invoke(sender, e);
        }

        public FeaturesImporter(string linspath)
        {
            this.linspath = linspath;
            // Subscribed in the constructor so the state map is updated before any handler added
            // later sees the event.
            FeatureDrawComplete += MarkDrawn;
            DrawFailed += MarkFailedDrawn;
        }

        public virtual ErrorStatus  Draw(List<FeatureBase> data)
        {
            IZWLogger logger = new RenneVioLogger_Command();
            Transactionable trWrap = new Transactionable(logger);
            trWrap.TransactionStarted += logger.TransactionStarted;
            trWrap.TransactionCommited += logger.TransactionCommited;

            // Distinct prevents a duplicate-key exception in ToDictionary. A feature that appears
            // twice in the input is drawn once, because the loop below skips it once its state is
            // Drawn or Error.
            this.FeaturesToDraw = data.Distinct().ToDictionary(f => f, f => DrawState.NotAnalysedYet);
           
            // An exception escaping the loop is only printed. The finally block still commits
            // whatever was drawn, and DrawComplete is raised and OK returned in either case.
            try
            {
                trWrap.StartTransaction();
                DrawWillBegin?.Invoke(this, new TransactionEventArgs(trWrap.Tr));

                // The factory is created per run so that its drawers use this run's transaction.
                this.drawersFactory = new DrawersFactory(linspath, ReferencedFinder, trWrap.Tr);
                
                foreach (var f in data)
                    if (FeaturesToDraw[f] != DrawState.Drawn && FeaturesToDraw[f] != DrawState.Error)
                            Draw(f);


            }
            catch (System.Exception ex)
            {
                ZWPrinter.Print(ex.Message);
            }
            finally
            {
                trWrap.CommitTransaction();   
            }
            DrawComplete?.Invoke(this, new EventArgs());
            return ErrorStatus.OK;
        }

        

        /// <summary>
        /// Returns true only when f has a non-null geometry whose runtime type name equals that of
        /// pg_geom; elevation point features (GES_Rzedna, OT_Rzedna) never match. For example, a
        /// feature with a LineString geometry compared against a Polygon presentation geometry
        /// gives false.
        /// </summary>
        private bool isTheSame(FeatureBase f, GeometryBase pg_geom)
        {
            if (f is global::BDOT500.DataModel.GESUT.GES_Rzedna || f is global::BDOT500.DataModel.OT_Rzedna)
                return false;
            
            if (!(f is IGeometrable))
                return false;
            var f_geom = (f as IGeometrable).geometria;
            if (f_geom == null)
                return false;
            if (f_geom.GetType().Name != pg_geom.GetType().Name)
                return false;

            return true;
        }

        private void MarkDrawn(object sender, DrawFeatureEventArgs e)
        {
            // Indexer assignment also adds features missing from the map, such as the subfeatures
            // raised from AppendData.
            this.FeaturesToDraw[e.feature] = DrawState.Drawn;
        }

        private void MarkFailedDrawn(object sender, DrawFeatureEventArgs e)
        {
            this.FeaturesToDraw[e.feature] = DrawState.Error;
        }
        /// <summary>
        /// Draws one feature and attaches related data. A missing drawer or a SystemException
        /// raises DrawFailed and stops here. Otherwise completion is raised even after a non-OK
        /// draw, so with the constructor's handlers the last recorded state is Drawn.
        /// </summary>
        private void Draw(FeatureBase f)
        {
            try
            {
                ID_Reader.Get(f);

                FeatureDrawer drawer = drawersFactory.Create(f);

                if (drawer == null)
                {
                    DrawFailed?.Invoke(this, new DrawFeatureEventArgs(f, null, (ErrorStatus)Status.NullDrawer));
                    return;
                }
                drawer.GeometryDrawn += OnGeometryDrawn;

                // Looked up before drawing so the drawer learns of the presentation through
                // PGFound before Draw runs.
                PrezentacjaGraficzna overlapping_PG = OverlayingPG(drawer);

                drawer.PGFound(overlapping_PG);

                ErrorStatus es = drawer.Draw();

                if (es != ErrorStatus.OK)
                    DrawFailed?.Invoke(this, new DrawFeatureEventArgs(f, drawer, es));

                FeatureDrawComplete?.Invoke(this, new DrawFeatureEventArgs(f, drawer, ErrorStatus.OK));

                // Features drawn by EGIB_NoGraphics_drawer get no data attached.
                if (drawer is EGIB_NoGraphics_drawer)
                    return;

                var pg = f as PrezentacjaGraficzna;
                if (pg != null)
                {
                    // For a presentation, the finder is pointed at its references and the
                    // referenced feature is fetched. That feature's data is then saved once for
                    // each presentation geometry whose type matches it.
                    this.ReferencedFinder.Referenced = pg.Referenced;
                    var ReferencedSource = (this.ReferencedFinder as FeatureDataProvider).Get();
                    if (ReferencedSource == null)
                        return ;

                    foreach (var geom in pg.geometrie)
                    {
                        if (isTheSame(ReferencedSource, geom))
                            AppendData(ReferencedSource, ref drawer);
                    }
                 
                    return;
                }
                else 
                {
                    // For any other feature, the data of the presentation that references it is
                    // saved onto what this drawer produced.
                    if (overlapping_PG == null)
                        return;
                    AppendData(overlapping_PG, ref drawer);
                    return;
                }
            }
            catch (System.SystemException e)
            {
                 ZWPrinter.Print( e);
                DrawFailed?.Invoke(this, new DrawFeatureEventArgs(f, null, (ErrorStatus)Status.SystemException));
            }
        }

        /// <summary>
        /// Ustawia DataStore dla EGIB
        /// </summary>
        private void AppendData(FeatureBase subfeature, ref FeatureDrawer drawer)
        {
            // Data goes to the drawer's DataStore when the drawer implements IDataStore, otherwise
            // to the first drawn item. The "nothing drawn" message is printed before that choice
            // and does not stop it.
            IDataStore wrapper = drawer as IDataStore;
            if (drawer.Drawn.Count == 0)
            {
                ZWPrinter.Print("nothing drawn");
            }
            var teid = wrapper != null? wrapper.DataStore : drawer.Drawn[0] ;

            // Saving the subfeature's data is reported through the same events as drawing, so the
            // subfeature gets a state entry too.
            FeatureDrawer EGIBdrawer = drawersFactory.DataSaver(subfeature, teid);
            ErrorStatus es = EGIBdrawer.Draw();
            if (es != ErrorStatus.OK)
                DrawFailed?.Invoke(this, new DrawFeatureEventArgs(subfeature, EGIBdrawer, es));
            FeatureDrawComplete?.Invoke(this, new DrawFeatureEventArgs(subfeature, EGIBdrawer, ErrorStatus.OK));
        }

        /// <summary>
        /// Picks the presentation in this batch that references the drawer's feature. It returns
        /// null for presentation features or when no presentation references the feature, and the
        /// first referencing one for stairs drawers. Otherwise it returns the first referencing
        /// presentation without labels (etykiety) that has a geometry of the feature's geometry
        /// type, or null. "First" follows the dictionary's enumeration order.
        /// </summary>
        private PrezentacjaGraficzna OverlayingPG(FeatureDrawer drawer)
        {
            if (drawer.Feature is PrezentacjaGraficzna)
                return null;

            var Overlapping_PGs = FeaturesToDraw
                .Where(kv => kv.Key is PrezentacjaGraficzna)
                .ToDictionary(kv => (PrezentacjaGraficzna)kv.Key, kv => kv.Value);

            
            Dictionary<PrezentacjaGraficzna, DrawState> Overlapping_PGs_current_featue = new Dictionary<PrezentacjaGraficzna, DrawState>();
            // A match is found by looking up the id from ID_Reader.Get for the drawer's feature in
            // each presentation's Referenced collection.
            foreach (KeyValuePair<PrezentacjaGraficzna,DrawState> i in Overlapping_PGs)
                if(i.Key.Referenced.Contains(ID_Reader.Get(drawer.Feature)))
                    Overlapping_PGs_current_featue[i.Key] = i.Value;

            if (Overlapping_PGs_current_featue == null || Overlapping_PGs_current_featue.Count == 0)
                return null;

            PrezentacjaGraficzna PG = Overlapping_PGs_current_featue.First().Key;

            if (drawer is IStairs_drawer)
                return PG;

            foreach (PrezentacjaGraficzna candidate in Overlapping_PGs_current_featue.Keys)
            foreach( GeometryBase g in candidate.geometrie)
            {
                if (candidate.etykiety != null && candidate.etykiety.Count > 0)
                    continue;
                if (isTheSame(drawer.Feature, g))
                    return candidate;
            }

            return null;
        }
    }
}
