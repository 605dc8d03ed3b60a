/*
 * Draws PrezentacjaGraficzna features first and skips each other feature that one of them already
 * shows. Draw stores the full list, and the featuresToDraw getter splits it with the two filters,
 * keeping the presentations in pgi for isPresentedByPG. During drawing, DrawWillBegin supplies the
 * transaction kept in tr. After each presentation is drawn, its referenced feature is saved as an
 * XRecord on the drawer's first drawn entity and reported through FeatureDrawComplete.
 */
using BDOT500.DataModel;

using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

using ZWLibrary;
using System.Collections.Generic;
using System;
using BDOT500.Services;
using BDOT500.DataModel.Geometry;
using IGeometrable = BDOT500.DataModel.IGeometrable;

namespace RenneVio.services
{
    class TurboEwidFeaturesImporter : FeaturesImporter
    {
        List<FeatureBase> pgi;
        public TurboEwidFeaturesImporter(string linpath) : base(linpath)
        {
            FeatureDrawComplete += AddReferencedFeature;
            DrawWillBegin += OnStartDrawing;
        }

        void AddReferencedFeature(object sender, DrawFeatureEventArgs e)
        {
            if (!(e.feature is PrezentacjaGraficzna)) return;

            var pg = e.feature as PrezentacjaGraficzna;

            if (ReferencedFinder == null) return;

            ReferencedFinder.Referenced = pg.Referenced;
            var refFeature = ReferencedFinder.Get();

            if (refFeature == null) return;

            pg.geometrie.ForEach(pgGeom =>
            {
                if (isTheSame(refFeature, pgGeom))
                {
                    // Uses tr from OnStartDrawing, so this only works inside Draw after
                    // DrawWillBegin has fired.
                    var dataSaver = new Map_DataStoreByXRecord(e.drawer.Drawn[0], tr);
                    // This return only leaves the lambda for the current geometry; later
                    // geometries are still checked.
                    if (dataSaver.Save(refFeature) != ErrorStatus.OK) return;

                    // Raised once per matching geometry, so the same referenced feature can be
                    // reported more than once.
                    FeatureDrawComplete?.Invoke
                    (
                        this, new DrawFeatureEventArgs(refFeature, e.drawer, ErrorStatus.OK)
                    );
                }
            });
        }

        List<FeatureBase> _allFeatures;

        public override ErrorStatus Draw(List<FeatureBase> data)
        {
            _allFeatures = data;

            var status = base.Draw(featuresToDraw);

            if (status != ErrorStatus.OK) return status;

            return ErrorStatus.OK;
        }

        List<FeatureBase> featuresToDraw 
        {
            get 
            {
                IFeatureFilter filter = new PrezentacjeGraficzneFilter();
                // Refreshes pgi, which isPresentedByPG reads in the loop below.
                pgi = filter.Filter(_allFeatures);

                var fr = new List<FeatureBase>();
                pgi.ForEach(pg => fr.Add(pg));

                var filterWithoutPG = new NoPrezentacjeGraficzneFilter();
                filterWithoutPG.Filter(_allFeatures).ForEach(f =>
                {
                    if (!isPresentedByPG(f)) fr.Add(f);
                });

                return fr;
            } 
        }

        bool isPresentedByPG(FeatureBase f)
        {
            if (ReferencedFinder == null) return false;

            foreach (var pgBase in pgi)
            {
                if (pgBase is PrezentacjaGraficzna pg)
                {
                    ReferencedFinder.Referenced = pg.Referenced;
                    // Only a presentation that references this exact feature can hide it.
                    if (!Equals(ReferencedFinder.Get(), f)) continue;

                    foreach (var geom in pg.geometrie)
                    {
                        if (isTheSame(f, geom)) return true;
                    }
                }
            }

            return false;
        }

        bool isTheSame(FeatureBase f, GeometryBase pg_geom)
        {
            if (!(f is IGeometrable)) return false;

            var base_geom = (f as IGeometrable).geometria;

            if (base_geom == null) return false;

            // Geometries match by runtime type name alone, so any two geometries of the same class
            // count as the same, whatever their coordinates.
            if (base_geom.GetType().Name != pg_geom.GetType().Name) return false;

            return true;
        }

        Transaction tr;

        void OnStartDrawing(object sender, EventArgs e)
        {
            tr = (e as TransactionEventArgs).tr;
        }
    }
}
