/*
 * Base drawer for gas-network devices. It first tries the inherited linear drawing and falls back
 * to inserting a point symbol block into the current space, then decorates that block with the
 * subclass's format.
 */
using BDOT500.DataModel.GESUT;
using BDOT500.DataModel.Geometry;
using BDOT500.Model;
using BDOT500.Services;
using RenneVio.services;
using RenneVio.services.CRC;
using RenneVio.services.Drawers;
using RenneVio.Decorators;
using RenneVio.model;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using ZwSoft.ZwCAD.Geometry;

namespace RenneVio.BDOT500
{
    abstract class SUG_drawer : OT_Linear_drawer
    {
        protected BlockReference symbol;
        public SUG_drawer(GES_UrzadzeniaSiecGazowa feature, Transaction tr) :
            base(feature, tr)
        {

        }

        protected GES_UrzadzeniaSiecGazowa urzadzenie
        {
            get { return bn as GES_UrzadzeniaSiecGazowa; }
        }

        /// <summary>
        /// When the base status is not OK it is dropped: a Point then goes to symbol insertion, and
        /// other geometry gives InvalidInput.
        /// </summary>
        override public ErrorStatus Draw()
        {

            var status = base.Draw(urzadzenie.geometria);
            if (status == ErrorStatus.OK) return status;
            if (urzadzenie.geometria is Point)
                return Draw(urzadzenie.geometria as Point);
            return ErrorStatus.InvalidInput;
        }

        public ErrorStatus Draw(Point px)
        {
            var pos = CoordinatesUnificator.Get(px.Geometry);

            symbol = new BlockReference(pos, Definition(ref Tr));

            // Insertion must succeed before decoration runs, and only a block that was both
            // inserted and decorated gets its id added to Drawn.
            var status = ((IBlockInserter)new BlockInserter(symbol, space,Tr)).Insert();
            if (status != ErrorStatus.OK) return status;

            status = format.Decorate(symbol, ref Tr);
            if (status != ErrorStatus.OK) return status;

            Drawn.Add(symbol.Id);

            return ErrorStatus.OK;
        }

        /// <summary>
        /// Read at call time, so symbols go into whichever space is current in the active document.
        /// </summary>
        protected ObjectId space
        {
            get
            {
                return ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.Document.Database.CurrentSpaceId;
            }
        }

        virtual protected ObjectId Definition(ref Transaction tr)
        {
            // format is cast to DePunkt; a non-point decorator gives null, and reading Punkt then
            // throws NullReferenceException. Since format may build a new decorator on each read,
            // Draw(Point) can create two.
            return ZW_BDOT_Punkt.Definition((format as DePunkt).Punkt, ref tr);
        }
    }
}
