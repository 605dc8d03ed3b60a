/*
 * Two base drawers for features that hold a single geometry. One draws the geometria of an
 * EGB_BlokBudynku as a polygon. The other draws the geometria of an
 * EGB_ObiektTrwaleZwiazanyZBudynkiem through the general Draw overload. Each reaches its feature
 * through bn, cast back to the type its constructor required.
 */
using BDOT500.DataModel;
using BDOT500.DataModel.EGIB;

namespace RenneVio.BDOT500
{
    abstract class EGB_Blok_drawer : OT_Linear_drawer
    {
        public EGB_Blok_drawer(EGB_BlokBudynku feature, ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : base(feature, tr)
        {
        }

        protected EGB_BlokBudynku Blok { get { return bn as EGB_BlokBudynku; } }

        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Draw()
        {
            return Draw(Blok.geometria as global::BDOT500.DataModel.Geometry.Polygon);
        }
    }

    abstract class EGB_ObiektyZwiazane_drawer : OT_Linear_drawer
    {
        public EGB_ObiektyZwiazane_drawer(EGB_ObiektTrwaleZwiazanyZBudynkiem feature, ZwSoft.ZwCAD.DatabaseServices.Transaction tr) : base(feature, tr)
        {
        }

        protected EGB_ObiektTrwaleZwiazanyZBudynkiem OTZ { get { return bn as EGB_ObiektTrwaleZwiazanyZBudynkiem; } }

        public override ZwSoft.ZwCAD.Runtime.ErrorStatus Draw()
        {
            return Draw(OTZ.geometria);
        }
    }
}
