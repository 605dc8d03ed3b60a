/*
 * Rebuilds the contents of the block definition behind one insert. Each updater opens the insert
 * and its definition in its constructor, then finds one or two boundary polylines through marker
 * lookups. Update erases every other entity in the definition and hands the kept polylines to a
 * decorator, chosen by the first code found as a substring of the definition name. IsValid is
 * meant to be checked before Update, and Update also returns early, with nothing erased, when its
 * polylines cannot be found.
 */
using System.Collections.Generic;
using System.Linq;
using ZWLibrary;
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    /// <summary>
    /// Shared base class. The constructor loads the insert read-only and its definition for write,
    /// both in the caller's transaction, so that transaction must stay open while the updater is in
    /// use.
    /// </summary>
    abstract class ComplexSymbolUpdater
    {
        protected ObjectId id;
        protected Transaction tr;
        protected BlockReference insert;
        protected BlockTableRecord def;

        internal abstract bool IsValid();

        protected ComplexSymbolUpdater(ObjectId id, Transaction tr)
        {
            this.id = id;
            this.tr = tr;
            // The as cast gives null when the id is not a BlockReference, and the next line would
            // then throw on insert.BlockTableRecord. ZW_Feature_Symbol_Updater.Evaluate checks the
            // object class before it builds an updater.
            insert = tr.GetObject(id, OpenMode.ForRead) as BlockReference;
            // The definition is opened for write because Update erases its entities. The block
            // table record is shared, so every insert of this block shows the result.
            def = tr.GetObject(insert.BlockTableRecord, OpenMode.ForWrite) as BlockTableRecord;
        }
    }

    class ComplexLinetypeUpdater : ComplexSymbolUpdater
    {
        public ComplexLinetypeUpdater(ObjectId id, Transaction tr) : base(id, tr)
        {

        }

        /// <summary>
        /// Valid when the definition holds more than two entities: three ids gives 3 &gt; 2, true,
        /// while an axis plus one other entity gives false. The axis itself is not checked here;
        /// Update does that.
        /// </summary>
        internal override bool IsValid() => def.Cast<ObjectId>().Count() > 2;

        internal void Update()
        {
            Polyline axis = RenneVio.BDOT500.DeBDOT500AxisMarker.FindIn(def, tr);
            if (axis == null) return;

            // Every entity except the axis is erased, so the decorator starts from the bare axis
            // polyline.
            List<ObjectId> toErase = def.Cast<ObjectId>().ToList();
            toErase.Remove(axis.ObjectId);
            new Entities(toErase.ToArray()).Erase();

            // The branches are tested in order with Contains, so a name holding two of these codes
            // takes the first. A name holding none ends with only the axis left, because the erase
            // has already run.
            if (def.Name.Contains("OTDN"))
            {
                // tr is passed by ref, so any reassignment made inside Decorate is written back to
                // the protected field.
                new RenneVio.BDOT500.DeOtdnFormat().Decorate(axis, ref tr);
                return;
            }
            else if (def.Name.Contains("OTOO"))
            {
                new RenneVio.BDOT500.DeOtooFence(PlugInApplication.Appdata.LinetypesPartsTemplates).Decorate(axis, ref tr);
                return;
            }
            else if (def.Name.Contains("OTKB"))
            {
                new RenneVio.BDOT500.DeOtkbFence(PlugInApplication.Appdata.LinetypesPartsTemplates).Decorate(axis, ref tr);
                return;
            }
            else if (def.Name.Contains("OTKY"))
            {
                new RenneVio.BDOT500.DeOtkyFormat().Decorate(axis, ref tr);
                return;
            }
            else if (def.Name.Contains("OTKL"))
            {
                new RenneVio.BDOT500.DeOtklFence(PlugInApplication.Appdata.LinetypesPartsTemplates).Decorate(axis, ref tr);
                return;
            }
            else if (def.Name.Contains("OTSW"))
            {
                new RenneVio.BDOT500.DeOtswFence(PlugInApplication.Appdata.LinetypesPartsTemplates).Decorate(axis, ref tr);
                return;
            }
        }
    }

    class SlopeUpdater : ComplexSymbolUpdater
    {
        /// <summary>
        /// These are cached results of the marker lookups. A null cache reads as not yet found, so
        /// a lookup that failed is repeated on every later read.
        /// </summary>
        private Polyline _top;
        private Polyline _bottom;

        public Polyline Top
        {
            get
            {
                if (_top == null)
                {
                    _top = new RenneVio.BDOT500.DeSlopeTopMarker().FindIn(def, tr);
                }
                return _top;
            }
        }

        public Polyline Bottom
        {
            get
            {
                if (_bottom == null)
                {
                    _bottom = new RenneVio.BDOT500.DeSlopeBottomMarker().FindIn(def, tr);
                }
                return _bottom;
            }
        }

        public SlopeUpdater(ObjectId id, Transaction tr) : base(id, tr)
        {

        }

        internal override bool IsValid()
        {
            // The marker on the insert is checked before either polyline lookup. Because Top and
            // Bottom cache their results, Update reuses the polylines found here.
            if (!new RenneVio.BDOT500.DeSlopeMarker().IsMarked(id, tr)) return false;
            if (Top == null) return false;
            if (Bottom == null) return false;
            return true;
        }

        internal void Update()
        {
            Polyline top = Top;
            if (top == null) return;
            Polyline bottom = Bottom;
            if (bottom == null) return;
            // Both boundary polylines are kept and every other entity of the definition is erased
            // before decorating.
            List<ObjectId> toErase = def.Cast<ObjectId>().ToList();
            toErase.Remove(top.ObjectId);
            toErase.Remove(bottom.ObjectId);
            new Entities(toErase.ToArray()).Erase();
            // The first matching code wins. A name with none of the four codes leaves only the two
            // polylines in the definition.
            if (def.Name.Contains("OTWW"))
            {
                new RenneVio.BDOT500.DeOtww(PlugInApplication.Appdata.LinetypesPartsTemplates, new RenneVio.BDOT500.DeOtwwData(), null).Decorate(top, bottom, ref tr);
                return;
            }
            else if (def.Name.Contains("OTWG"))
            {
                new RenneVio.BDOT500.DeOtwg(PlugInApplication.Appdata.LinetypesPartsTemplates, new RenneVio.BDOT500.DeOtwgData(), null).Decorate(top, bottom, ref tr);
                return;
            }
            else if (def.Name.Contains("OTRU"))
            {
                // Unlike the other three, this decorator is built without the parts templates from
                // the application data.
                new RenneVio.BDOT500.DeOtru(new RenneVio.BDOT500.DeOtruData(), null).Decorate(top, bottom, ref tr);
                return;
            }
            else if (def.Name.Contains("OTRK"))
            {
                new RenneVio.BDOT500.DeOtrk(PlugInApplication.Appdata.LinetypesPartsTemplates, new RenneVio.BDOT500.DeOtrkData(), null).Decorate(top, bottom, ref tr);
                return;
            }
        }
    }
}
