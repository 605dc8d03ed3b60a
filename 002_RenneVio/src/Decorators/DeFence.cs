/*
 * Abstract base for line decorations that place block symbols along an axis curve at the distances
 * the inherited stepping logic supplies, starting from distance zero. Each symbol is inserted at
 * the curve point for its distance, scaled by the project-wide multiplier and recorded in the
 * inherited be collection.
 */
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.Geometry;
using BDOT500.ProjektMapy;

namespace RenneVio.Decorators
{
    /// <summary>
    /// Zabawa z blokami w liniach
    /// </summary>
    abstract class DeFence : DeLinetypeAsBlocks
    {
        public DeFence(string linetypeItemsPath, double step) : base(linetypeItemsPath)
        {
            this.step = step;
        }

        /// <summary>
        /// Wstawia symbol załamania
        /// </summary>
        /// <param name="curentDist">Dystans od początku do wstawania</param>
        /// <returns>Status operacji</returns>
        protected override ErrorStatus InsertSymbol(double curentDist)
        {
            Point3d insertion = axis.GetPointAtDist(curentDist);
            BlockReference block;
            ErrorStatus s = Insert(insertion, out block);
            if (s != ErrorStatus.OK) return s;
            // Multiplying ScaleFactors by a scalar scales each axis factor, so a block at 1,1,1
            // with multiplier 2 becomes 2,2,2.
            block.ScaleFactors = block.ScaleFactors * RenneVio_project.Settings.ScaleMultiplier;
            be.Add(block.ObjectId);

            return ErrorStatus.OK;
        }

        protected override double StartDist => 0;
    }
}
