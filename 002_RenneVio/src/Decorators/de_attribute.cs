/*
 * Writes text into a block reference attribute, in three variants. DeAttribute puts the text
 * provider's message into the attribute with the matching tag, then sets that attribute's text
 * style height to zero if it is not zero already. DeAskUserForValueAttribute creates its provider
 * at decoration time from the prompt of the matching attribute definition in the block definition,
 * and it turns a user cancel into UserBreak and any other exception into Failed.
 * DeDataValueAttribute adds nothing and passes a null provider.
 */
using System;
using ZwSoft.ZwCAD.Runtime;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.ApplicationServices;
using ZWLibrary;
using RenneVio.services;

namespace RenneVio.Decorators
{
    class DeAttribute : Decorator
    {
        protected string tag;
        protected TextProvider txt;

        public DeAttribute(string tag, TextProvider txt)
        {
            this.tag = tag;
            this.txt= txt;
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            // A null or empty tag makes this a no-op that still reports OK, and this check runs
            // before the entity type check.
            if (String.IsNullOrEmpty(tag)) return ErrorStatus.OK;

            if (!(entity is BlockReference)) return ErrorStatus.WrongObjectType;
            
            BlockReference bl = entity as BlockReference;

            // A status other than OK from SetAttribute is returned unchanged before any text style
            // is touched.
            ErrorStatus r = bl.SetAttribute(tag, txt.Message, tr);
            if (r != ErrorStatus.OK) return r;

            foreach (ObjectId Id in bl.AttributeCollection)
            {
                AttributeReference Atr = tr.GetObject(Id, OpenMode.ForWrite) as AttributeReference;

                if (Atr == null) continue;
                // Tags are compared ignoring case, so "nr" matches "NR". Only the first match is
                // handled, because every path after this ends in break.
                if (!Atr.Tag.Equals(tag, StringComparison.OrdinalIgnoreCase)) continue;



                TextStyleTableRecord Textstyler = tr.GetObject(Atr.TextStyleId, OpenMode.ForRead) as TextStyleTableRecord;
                // A style height of zero means the height is not fixed. This change applies to the
                // shared style record and so to all text that uses it, and the early break avoids
                // opening an already-zero style for write.
                if (Textstyler.TextSize == 0) break;
                Textstyler.UpgradeOpen();
                Textstyler.TextSize = 0;

                break;
            }

            return ErrorStatus.OK;
        }
    }

    class DeAskUserForValueAttribute : DeAttribute
    {

        /// <summary>
        /// No provider exists until Decorate builds one.
        /// </summary>
        public DeAskUserForValueAttribute(string tag) : base(tag, null) { }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            if (!(entity is BlockReference)) return ErrorStatus.WrongObjectType;
            BlockReference bl = entity as BlockReference;
            BlockTableRecord btr = tr.GetObject(bl.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
            if (btr == null) return ErrorStatus.WrongObjectType;
            AttributeDefinition ad = btr.GetAttribute(tag, tr);
            // The user sees the prompt of the attribute definition with the same tag, and each
            // call replaces the previous provider.
            txt = new UserInputText(ad.Prompt,true);
            try
            {
                // Exceptions from the base call become statuses: UserBreakError becomes UserBreak
                // and anything else becomes Failed.
                ErrorStatus r = base.Decorate( entity,ref tr);
                if (r != ErrorStatus.OK) return r;
                return ErrorStatus.OK;
            }
            catch (UserBreakError)
            {
                return ErrorStatus.UserBreak;
            }
            catch (System.Exception)
            {
                return ErrorStatus.Failed;
            }
        }
    }

    class DeDataValueAttribute : DeAttribute
    {
        /// <summary>
        /// Only the tag is set; the provider stays null.
        /// </summary>
        public DeDataValueAttribute(string tag) : base(tag, null) { }
    }
}
