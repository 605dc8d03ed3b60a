/*
 * Base drawer that inserts one block reference per point. Draw converts the point's geometry to a
 * Point3d and creates a reference to the definition returned by Definition. It inserts that
 * reference into the active document's current space, applies format to it and records its id in
 * Drawn. It returns early on any status that is not OK.
 */
namespace RenneVio.BDOT500
{
    using global::BDOT500.DataModel;
    using global::BDOT500.DataModel.Geometry;
    using RenneVio.Decorators;
    using RenneVio.model;
    using RenneVio.services;
    using RenneVio.services.CRC;
    using RenneVio.services.Drawers;
    using ZwSoft.ZwCAD.ApplicationServices.Core;
    using ZwSoft.ZwCAD.DatabaseServices;
    using ZwSoft.ZwCAD.Geometry;
    using ZwSoft.ZwCAD.Runtime;
    using ZWLibrary;

    abstract class OT_Symbol_drawer : FeatureDrawer
    {
        protected BlockReference symbol;

        protected OT_Symbol_drawer(FeatureBase feature, Transaction tr) : base(feature, tr)
        {

        }

        public ErrorStatus Draw(Point px)
        {
            Point3d point = CoordinatesUnificator.Get(px.Geometry);
            // symbol is overwritten on each call, so derived drawers see only the most recently
            // inserted reference.
            symbol = new BlockReference(point, Definition(ref Tr));
            var es = new BlockInserter(symbol, space, Tr).Insert();
            if (es != ErrorStatus.OK) return es;
            es = format.Decorate(symbol, ref Tr);
            if (es != ErrorStatus.OK) return es;
            Drawn.Add(symbol.Id);
            return ErrorStatus.OK;
        }

        protected ObjectId space
        { get { return Application.DocumentManager.MdiActiveDocument.Editor.Document.Database.CurrentSpaceId; } }

        virtual protected ObjectId Definition(ref Transaction tr)
        {
            // By default the definition comes from the Punkt of the format, so format must be a
            // DePunkt.
            return ZW_BDOT_Punkt.Definition((format as DePunkt).Punkt, ref tr);
        }
    }
}
