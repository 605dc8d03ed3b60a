/*
 * Draws an existing EGB_KonturKlasyfikacyjny as a linear object from its polygon. It is formatted
 * with a DeEgkk that wraps the same contour through DeDataFixedEG_KK, so the data attached is the
 * feature as given rather than one rebuilt from the drawing.
 */
using BDOT500.DataModel.EGIB;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using BDOT500.DataModel;
using RenneVio.BDOT500;

namespace RenneVio.BDOT500
{
    internal class EGKK_drawer : OT_Linear_drawer
    {
        public EGKK_drawer(EGB_KonturKlasyfikacyjny feature, Transaction tr)
            : base(feature, tr)
        { }

        protected override Decorators.Decorator format
        {
            get
            {
                return new DeEgkk(
                    PlugInApplication.Appdata.LinetypesPath,
                        UżytekGruntowy);
            }
        }

        private EGB_KonturKlasyfikacyjny UżytekGruntowy
        {
            get
            {
                return bn as EGB_KonturKlasyfikacyjny;
            }
        }

        public override ErrorStatus Draw()
        {
            return Draw(UżytekGruntowy.polygon);
        }

   }
}
