/*
 * A description switch whose label is drawn against an axis entity rather than the picked feature.
 * The axis comes either from an entity provider fixed at construction, or from the id reported by
 * a selector's ReferencedSelected event.
 */
using System;
using RenneVio.Decorators;
using RenneVio.services;
using RenneVio.model;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using ZwSoft.ZwCAD.Geometry;
using Library;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;

namespace RenneVio.Commands
{
    class Gis_cmd_InsertDescriptionToAxis : Gis_cmd_InsertDescription
    {
        private EntityProvider axis;
        public Gis_cmd_InsertDescriptionToAxis(ReferencedSelector entprovider, Decorator decorator, ITextProvider ts) :
            base(decorator, ts) {
            // The axis stays unset until the selector raises ReferencedSelected.
            entprovider.ReferencedSelected += this.axisSelected;
            referenceSelector = entprovider;
        }
        public Gis_cmd_InsertDescriptionToAxis(EntityProvider entprovider, Decorator decorator, ITextProvider ts) : 
            base(decorator, ts) {
            this.axis = entprovider;
            // The reference selector is fixed to the provider's entity, so no interactive pick
            // takes place.
            referenceSelector = new FixedReferenced(entprovider.Get());
        }

        private void axisSelected(object sender, ReferencedEventArgs e)
        {
            axis = new PreselectedEntity(e.Id);
        }

        /// <summary>
        /// The axis replaces whatever was selected, so the label is drawn against it;
        /// UserBreakError from repositioning becomes UserBreak instead of propagating.
        /// </summary>
        public override ErrorStatus Draw()
        {
            try
            {
                _entity = axis.Get();
                return base.Draw();
            }
            catch (System.Exception ex)
            {
                if (ex is UserBreakError)
                {
                    return ErrorStatus.UserBreak;
                }
                // Other failures are printed and reported as NotApplicable rather than rethrown.
                ZWPrinter.Print(ex.Message);
                return ErrorStatus.NotApplicable;
            }
        }
    }
}
