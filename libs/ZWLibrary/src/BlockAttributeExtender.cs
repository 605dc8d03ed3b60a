using System;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;

namespace ZWLibrary
{
    /// <summary>Attribute look-up and writing by tag on block definitions and block references.</summary>
    public static class BlockAttributeExtender
    {
        /// <summary>The attribute definition of the block with the given tag (case ignored), or null.</summary>
        public static AttributeDefinition GetAttribute(this BlockTableRecord btr, string tag, Transaction tr)
        {
            foreach (ObjectId id in btr)
            {
                var ad = tr.GetObject(id, OpenMode.ForRead) as AttributeDefinition;
                if (ad != null && ad.Tag.Equals(tag, StringComparison.OrdinalIgnoreCase)) return ad;
            }
            return null;
        }

        /// <summary>The attribute of the reference with the given tag (case ignored), or null.</summary>
        public static AttributeReference GetAttribute(this BlockReference br, string tag, Transaction tr)
        {
            foreach (ObjectId id in br.AttributeCollection)
            {
                var ar = tr.GetObject(id, OpenMode.ForRead) as AttributeReference;
                if (ar != null && ar.Tag.Equals(tag, StringComparison.OrdinalIgnoreCase)) return ar;
            }
            return null;
        }

        /// <summary>
        /// Writes value into the attribute with the given tag; when the reference has none yet, it is
        /// made from the block's attribute definition. KeyNotFound when the block defines no such tag.
        /// </summary>
        public static ErrorStatus SetAttribute(this BlockReference br, string tag, string value, Transaction tr)
        {
            AttributeReference ar = br.GetAttribute(tag, tr);
            if (ar == null)
            {
                var btr = tr.GetObject(br.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                AttributeDefinition ad = btr?.GetAttribute(tag, tr);
                if (ad == null) return ErrorStatus.KeyNotFound;
                ar = new AttributeReference();
                ar.SetAttributeFromBlock(ad, br.BlockTransform);
                br.AttributeCollection.AppendAttribute(ar);
                tr.AddNewlyCreatedDBObject(ar, true);
            }
            else ar.UpgradeOpen();
            ar.TextString = value;
            return ErrorStatus.OK;
        }
    }
}
