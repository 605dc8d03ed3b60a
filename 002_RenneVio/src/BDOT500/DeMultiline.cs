/*
 * Turns a polyline into a multiline in a named style, then runs its own decorator chain on the new
 * multiline. Decorate stores the transaction for the style lookup, copies the vertices, hands the
 * multiline to ZWDrawer.Add and then passes it to the base decorators; Drawn reports that
 * multiline's id. The style is looked up by name in the drawing's multiline style dictionary. On
 * first use it is created with two continuous by-block elements at offsets 0.5 and -0.5 and square
 * caps at both ends.
 */
using System;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Colors;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Runtime;

namespace RenneVio.BDOT500
{
    class DeMultiline : RenneVio.Decorators.Decorators
    {
        double offset;
        string StyleName;
        Transaction _tr;
        Mline mline;

        public DeMultiline(double offset, string stylename)
        {
            this.offset = offset;
            this.StyleName = stylename;

        }
        public override ErrorStatus
            Decorate(Entity entity, ref Transaction tr)
        {
            // Style reads _tr, so the transaction must be stored before mline.Style is assigned.
            _tr = tr;
            mline = new Mline();

            // Only polylines are accepted; any other entity, or null, returns InvalidInput before
            // anything is added.
            Polyline pline = entity as Polyline;
            if (pline == null)
            {
                return ErrorStatus.InvalidInput;
            }

            ErrorStatus es;
            for (int i = 0; i < pline.NumberOfVertices; i++)
                mline.AppendSegment(pline.GetPoint3dAt(i));
            // A closed polyline gets its first vertex appended again to close the multiline, so a
            // closed square of four vertices yields five segment points.
            if (pline.Closed)
                mline.AppendSegment(pline.GetPoint3dAt(0));
            mline.Style = this.Style;


            // Each failure status is returned at once, so base decorators run only after the
            // multiline was added.
            es = ZWLibrary.ZWDrawer.Add(mline, tr, Space);
            if (es != ErrorStatus.OK) return es;

            es = base.Decorate(mline, ref tr);
            if (es != ErrorStatus.OK) return es;

            return ErrorStatus.OK;
        }

        private ObjectId Style
        {
            get
            {
                Document doc = ZwSoft.ZwCAD.ApplicationServices.Core
                    .Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;
                DBDictionary MlineStyles = _tr.GetObject(db.MLStyleDictionaryId, OpenMode.ForRead) as DBDictionary;

                if (MlineStyles.Contains(StyleName))
                {
                    return MlineStyles.GetAt(StyleName);
                }

                // Write access is needed only on this create path, when the style name is missing
                // from the dictionary.
                MlineStyles.UpgradeOpen();
                MlineStyle newsty = new MlineStyle();
                MlineStyles.SetAt(StyleName, newsty);
                // The new style is registered with the transaction so that it is committed or
                // discarded with it.
                _tr.AddNewlyCreatedDBObject(newsty, true);

                newsty.Name = StyleName;
                Color byBlock = Color.FromColorIndex(ColorMethod.ByBlock, 0);
                MlineStyleElement mlst = new MlineStyleElement(0.5, byBlock, db.ContinuousLinetype);
                newsty.Elements.Add(mlst,
                  true);
                mlst = new MlineStyleElement(-0.5, byBlock, db.ContinuousLinetype);
                newsty.Elements.Add(mlst,
                  false);
                newsty.EndSquareCap = true;
                newsty.StartSquareCap = true;
                return newsty.ObjectId;
            }
        }

        public override ObjectIdCollection Drawn
        {
            get
            {
                ObjectIdCollection r = new ObjectIdCollection();
                if (mline != null) r.Add(mline.ObjectId);
                return r;
            }
        }
    }
}
