/*
 * Draws an existing EGB_KonturUzytkuGruntowego as a linear object from its polygon. It is
 * formatted with a DeEgug around the same contour, so the data attached is the feature as given.
 * It matches EGKK_drawer apart from the feature type and the formatter.
 */
using BDOT500.DataModel.EGIB;
using RenneVio.Decorators;
using RenneVio.services;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using BDOT500.DataModel;
using RenneVio.BDOT500;

namespace RenneVio.BDOT500
{
    internal class EGUG_drawer : OT_Linear_drawer
    {
        public EGUG_drawer(EGB_KonturUzytkuGruntowego feature, Transaction tr)
            : base(feature, tr)
        { }

        protected override Decorators.Decorator format
        {
            get
            {
                return new DeEgug(
                    PlugInApplication.Appdata.LinetypesPath,
                        UżytekGruntowy);
            }
        }

        private EGB_KonturUzytkuGruntowego UżytekGruntowy
        {
            get
            {
                return bn as EGB_KonturUzytkuGruntowego;
            }
        }

        public override ErrorStatus Draw()
        {
            return Draw(UżytekGruntowy.polygon);
        }

   }
}
