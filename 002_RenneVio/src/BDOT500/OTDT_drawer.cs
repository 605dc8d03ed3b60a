/*
 * Draws an OTDT structure feature with the linear drawer, using the polygon decorator as format.
 * When that draw returns InvalidInput and the feature's geometry is a point, it draws the OTDT_A
 * point symbol instead. The symbol's drawn ids are then added to this drawer's Drawn.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.Geometry;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;
using RenneVio.Decorators;

namespace RenneVio.BDOT500 {
    class OTDT_drawer : OTDx_Linear_drawer {
        /// <summary>
        /// Holds the last point symbol drawer; only Draw(Point) assigns it.
        /// </summary>
        OTDx_Symbol_drawer symbol;
        public OTDT_drawer(OT_Budowle feature,Transaction tr) : base(feature,tr) { }

        protected override Decorator format {
            get {
                return new DeOtdt(budowla);
            }
        }

        /// <summary>
        /// The point fallback runs only when the linear draw reports InvalidInput. Any other status
        /// from base is returned unchanged.
        /// </summary>
        public override ErrorStatus Draw() {
            ErrorStatus result = base.Draw();
            if (result == ErrorStatus.InvalidInput) {
                GeometryBase geometria = this.geometria;
                if (geometria is Point) {
                    return Draw(geometria as Point);
                }
            }
            return result;
        }

        public ErrorStatus Draw(Point point) {
            symbol = new OTDT_point_drawer_A(budowla,Tr);
            ErrorStatus stts = symbol.Draw();
            // Returns the symbol drawer's failure before copying ids, so Drawn only gains ids when
            // the symbol drawing succeeds.
            if (stts != ErrorStatus.OK) { return stts; }
            ObjectIdCollectionExtender.Add(this.Drawn, symbol.Drawn);
            return ErrorStatus.OK;
        }
    }
}
