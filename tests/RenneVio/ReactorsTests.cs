/*
 * Builds small drawings in the host, stores features on their entities, drives host commands, and
 * reads the stored data back to see what the plug-in's reactors did. Draw makes a rectangle w wide
 * and 3 high and saves one feature on it. StoredId and Stored read that feature back by handle
 * string, and Handles lists model space in append order. Each test loads the plug-in and opens a
 * new drawing first, so entities from earlier tests do not enter the cache counts.
 */
using System.Linq;
using System.Reflection;
using BDOT500.DataModel;
using BDOT500.Services;
using global::RenneVio.services;
using Xunit;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Hosting;

namespace RenneVio.Tests.RenneVio
{
    /// <summary>The reactors PlugInApplication hooks at start, driven by the host's own
    /// COPYCLIP/PASTECLIP and ERASE: a building (OTBU) and a ramp (OTBD) that refers to it.</summary>
    [Collection("host")]
    public class ReactorsTests
    {
        /// <summary>Draws a closed rectangle and stores the feature on it with Map_DataStoreByXRecord.Save; with
        /// <paramref name="inBlock"/> the rectangle goes into a block referenced at the origin, as joined features are.</summary>
        static string Draw(string kod, double x, double w, string referenced = null, bool inBlock = false)
        {
            var db = Host.ActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var pl = new Polyline();
                // Corners run counterclockwise from (x,0); for example, x = 20 and w = 2 span x
                // from 20 to 22, the range the copy test looks for.
                var corners = new[] { new Point2d(x, 0), new Point2d(x + w, 0), new Point2d(x + w, 3), new Point2d(x, 3) };
                for (int i = 0; i < 4; i++) pl.AddVertexAt(i, corners[i], 0, 0, 0);
                pl.Closed = true;
                var ms = (BlockTableRecord)tr.GetObject(((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForWrite);
                Entity e = pl;
                if (inBlock)
                {
                    // The block name joins the code and x, so two in-block features of one code
                    // need different x values to get distinct names.
                    var def = new BlockTableRecord { Name = kod + "_" + x };
                    ((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForWrite)).Add(def);
                    tr.AddNewlyCreatedDBObject(def, true);
                    def.AppendEntity(pl);
                    tr.AddNewlyCreatedDBObject(pl, true);
                    // Model space receives only the reference, so e is the block reference: its
                    // handle is returned and the feature is saved on it. The geometry is still
                    // taken from pl inside the definition.
                    e = new BlockReference(Point3d.Origin, def.ObjectId);
                }
                ms.AppendEntity(e);
                tr.AddNewlyCreatedDBObject(e, true);
                var g = new GeometryProviderFromEntities();
                // OTBU gets a multi-surface and any other code a single surface, both built from
                // the same polyline.
                FeatureBase f = new FeatureDataGenerator(kod, kod == "OTBU" ? g.MultiSurface(pl) : g.Surface(pl)).Get();
                if (referenced != null) ((IReferencable)f).Referenced = referenced;
                // Save is non-public, so it is looked up by reflection with its exact FeatureBase
                // parameter and invoked on a store bound to e and this transaction; the commit
                // below keeps the data.
                typeof(Map_DataStoreByXRecord).GetMethod("Save", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(FeatureBase) }, null)
                    .Invoke(new Map_DataStoreByXRecord(e, tr), new object[] { f });
                tr.Commit();
                return e.Handle.ToString();
            }
        }

        /// <summary>The feature ID stored on the entity, or null when the entity is erased.</summary>
        static string StoredId(string handle)
        {
            var db = Host.ActiveDocument.Database;
            // Handles are the hex strings Handle.ToString gives, so they are parsed in base 16. An
            // erased entity returns null before any data is read, which the erase checks rely on.
            ObjectId id = db.GetObjectId(false, new Handle(System.Convert.ToInt64(handle, 16)), 0);
            return id.IsErased ? null : ID_Reader.Get(Stored(handle));
        }

        static FeatureBase Stored(string handle)
        {
            var db = Host.ActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
                return new Map_DataStoreByXRecord(db.GetObjectId(false, new Handle(System.Convert.ToInt64(handle, 16)), 0), tr).GetFeaturesPlytko().Single();
        }

        static string Run(string input) => HostHelper.Run(input, out _);

        /// <summary>Handles of the entities in model space, in the order they were appended.</summary>
        static System.Collections.Generic.List<string> Handles()
        {
            var db = Host.ActiveDocument.Database;
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                var ms = (BlockTableRecord)tr.GetObject(((BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead))[BlockTableRecord.ModelSpace], OpenMode.ForRead);
                return ms.Cast<ObjectId>().Select(i => i.Handle.ToString()).ToList();
            }
        }

        [Fact]
        public void FeaturesCacheReactor_the_cache_follows_saves_and_erasures_of_a_new_drawing()
        {
            PlugInStartTests.Load();
            Host.NewDrawing();
            string building = Draw("OTBU", 0, 10), ramp = Draw("OTBD", 20, 2);
            string saved = Run("Gis_Cache_Info\n");
            Assert.Contains(StoredId(ramp), saved);
            // The cache info output ends with the feature count: 2 after both saves, then 1 once
            // the ramp is erased.
            Assert.EndsWith("\n2", saved.TrimEnd());
            Run("ERASE\n#" + ramp + "\n");
            string erased = Run("Gis_Cache_Info\n");
            Assert.Contains(StoredId(building), erased);
            Assert.EndsWith("\n1", erased.TrimEnd());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CopyReactor_a_pasted_copy_gets_a_new_id_and_the_cache_holds_it(bool inBlock)
        {
            PlugInStartTests.Load();
            Host.NewDrawing();
            // The ramp stores the building's ID as its reference; with inBlock it sits inside a
            // block reference at the origin.
            string building = Draw("OTBU", 0, 10), ramp = Draw("OTBD", 10, 2, StoredId(building), inBlock);
            string before = StoredId(ramp);
            // Entities are picked by "#" plus their handle; the copy is pasted at 20,0, so the
            // expected copy spans 20 to 22.
            Run("COPYCLIP\n#" + ramp + "\nPASTECLIP\n20,0\n");
            // Handles is in append order, so the pasted copy is the third and last entry, after
            // the building and the ramp.
            var ids = Handles().Select(StoredId).ToList();
            Assert.Equal(3, ids.Count);
            string pasted = ids.Last();
            Assert.NotEqual(before, pasted);
            Assert.StartsWith("PL.PZGiK.0.BDOT500_", pasted);
            // The copy's data holds its own geometry (x 20..22), not the source's (x 10..12).
            Assert.Contains(FeatureToStringsSerializer.ToStrings(Stored(Handles().Last())), l => l.StartsWith("Geometria:") && l.Contains(" 22.00 ") && !l.Contains(" 12.00 "));
            Assert.Contains(pasted, Run("Gis_Cache_Info\n"));
        }

        [Fact]
        public void EraseReactor_erasing_a_building_erases_the_objects_that_refer_to_it_only_when_confirmed()
        {
            PlugInStartTests.Load();
            Host.NewDrawing();
            string kept = Draw("OTBU", 0, 10), keptRamp = Draw("OTBD", 10, 2, StoredId(kept));
            string erased = Draw("OTBU", 30, 10), erasedRamp = Draw("OTBD", 40, 2, StoredId(erased));
            // Both erasures run in one input. The first prompt is answered Nie and the second Tak.
            // The split count below checks that the prompt appeared once for each building.
            string output = Run("ERASE\n#" + kept + "\nNie\nERASE\n#" + erased + "\nTak\n");
            Assert.Equal(2, output.Split(new[] { "Czy usunąć powiązane obiekty?" }, System.StringSplitOptions.None).Length - 1);
            Assert.NotNull(StoredId(keptRamp));
            // Only the ramp whose building was erased with Tak is gone; the ramp answered Nie
            // keeps its stored ID.
            Assert.Null(StoredId(erasedRamp));
        }
    }
}
