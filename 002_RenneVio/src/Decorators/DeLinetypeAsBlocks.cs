using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using RenneVio.model;
using RenneVio.services;
using ZWLibrary;

namespace RenneVio.Decorators
{
    /// <summary>
    /// Typ linii, ma za zadanie etykietowania. Do linii dodawane są symbole
    /// </summary>
    abstract class DeLinetypeAsBlocks : DeLinetypeByDraw
    {
        /// <summary>
        /// Folder z symbolami
        /// </summary>
        protected string linetypeItemsPath;

        public DeLinetypeAsBlocks(string linetypeItemsPath) 
        {
            this.linetypeItemsPath = linetypeItemsPath;
        }

        protected abstract string SymbolTemplate { get; }


        /// <summary>
        /// Wstawianie bloku
        /// </summary>
        protected ErrorStatus Insert(Point3d px, out BlockReference e)
        {
            e = null;
            ErrorStatus es;

            //1.sprawdzam czy istnieje definicja bloku... jeśli nie to szukam pliku *.dwg
            ObjectId templateId = GetOrImportBlockDef();

            if (templateId.IsNull)
                return ErrorStatus.CannotLoadBlockOfComplexObj;

            BlockReference bf = new BlockReference(px, templateId);

            if (bf == null)
                return ErrorStatus.CannotLoadBlockOfComplexObj;

            // When no space has been set, the active space is used.
            if (Space.IsNull)
                Space = Blocks.ActiveSpace();

            es = ((IBlockInserter)new BlockInserter(bf,Space, _tr)).Insert();
            if (es != ErrorStatus.OK)
                return es;

            // Rotation and scaling are applied after insertion. The scale is taken from a new
            // ProjectSettings, not from the project's Settings used for the spacing.
            bf.Rotation = Rotation(px);

            bf.TransformBy(Matrix3d.Scaling(new global::BDOT500.ProjektMapy.ProjectSettings().ScaleMultiplier, px));

            e = bf;
            // The id is recorded so Drawn reports every inserted symbol.
            be.Add(bf.ObjectId);
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Zwraca istniejący blok lub pobiera kolejny symbol
        /// </summary>
        protected virtual ObjectId GetOrImportBlockDef()
        {
            if (Blocks.Has(SymbolTemplate))
                return Blocks.ByName(SymbolTemplate, _tr).ObjectId;

            // The file path is the folder plus the template name plus ".dwg"; the folder string
            // must end with a separator.
            return Import(SymbolPath);
        }

        /// <summary>
        /// Wstawienie symbolu do bieżącego rysunku z folderu symboli liniowych
        /// </summary>
        /// <returns>ObjectId</returns>
        protected virtual ObjectId Import(string SymbolPath)
        {
            ZWLibrary.BlockImporter bimp = new ZWLibrary.BlockImporter();

            ObjectId bId;
            Database db = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.Document.Database;

            ErrorStatus es = bimp.Import(SymbolPath, db, _tr, out bId);
            // A failed import returns a null id, and Insert reports it as
            // CannotLoadBlockOfComplexObj.
            if (es != ErrorStatus.OK)
                return ObjectId.Null;
            return bId;
        }

        protected virtual string SymbolPath
        {
            get { return linetypeItemsPath + SymbolTemplate + ".dwg"; }
        }
        
        /// <summary>
        /// Obrócenie barku w płaszczyźnie XY
        /// </summary>
        /// <param name="px">punkt początkowy bloku</param>
        /// <returns>Kąt obrotu bloków</returns>
        protected virtual double Rotation(Point3d px)
        {
            // The angle is taken from the curve tangent at the nearest point, so each symbol
            // follows the local direction of the line.
            Point3d pm = axis.GetClosestPointTo(px, false);
            Vector3d V = axis.GetFirstDerivative(pm);
            return ZWLibrary.AngleCalculator.AngleOXInRadians(px, px + V);
        }
    }
}
