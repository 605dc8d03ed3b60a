/*
 * Draws a label as a block reference. The block definition is found in the active drawing by name
 * or imported from a symbol file, a reference is inserted into the active space, one attribute is
 * filled from the text content, and the base decorators are then applied to the new reference.
 * Decorate stores the target entity and transaction in shared fields and then calls Draw, so Draw
 * relies on tr having been set first. Subclasses choose which attribute receives the text through
 * AttributeName.
 */
using BDOT500.DataModel;
using Library.Exceptions;
using RenneVio.Decorators;
using ZM = ZWLibrary.Blocks;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Geometry;
using ZWLibrary;
using System;
using System.IO;
using Core = ZwSoft.ZwCAD.ApplicationServices.Core;

namespace RenneVio.services
{
    abstract class DeBlockEtykieta : DeEtykieta
    {
        /// <summary>
        /// Tag of the attribute on the inserted reference that Draw fills with Content.
        /// </summary>
        protected abstract string AttributeName { get; }

        public BlockReference Label;
        protected DeAttribute attribute;
        /// <summary>
        /// Block definition name; when empty, LabelDef uses the symbol file name without its
        /// extension instead.
        /// </summary>
        protected string LabelName;
        protected string path;
        /// <summary>
        /// Passes an empty label name, so the block name is taken from the symbol path; Content
        /// stays null in this and the next two constructors.
        /// </summary>
        public DeBlockEtykieta(string SymbolPath, DeDataLabel data, string code) : this("", SymbolPath, null, data, code) { }
        public DeBlockEtykieta(string SymbolPath, string code) : this("", SymbolPath, null, null, code) { }

        public DeBlockEtykieta(string Label, string SymbolPath, string code) : this(Label, SymbolPath, null, null, code) { }
        public DeBlockEtykieta(string Label, string SymbolPath, TextProvider content, DeDataLabel data, string code) : base(content, data, code) { 
            this.LabelName = Label;
            this.path = SymbolPath;
        }

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            if (entity == null)
                return ErrorStatus.NotApplicable;


            // Kept in fields because Draw takes no arguments and reads the transaction from the
            // instance.
            e = entity;
            this.tr = tr;
            // The entity is recorded as referenced before the block is drawn, when a data record
            // is present.
            data?.SetReferenced(entity, tr);
            ErrorStatus status = Draw();
            if (status != ErrorStatus.OK)
                return status;


            return ErrorStatus.OK;
        }

        public override ErrorStatus Draw()
        {
            // LabelDef may return ObjectId.Null when the template cannot be found or imported; no
            // reference is built then.
            ObjectId labelDefId = LabelDef;
            if (labelDefId.IsNull)
                return ErrorStatus.NotApplicable;
            // The reference is placed at the point given by Position, which DeEtykieta sets to the
            // origin unless a provider is supplied.
            Label = new BlockReference(Position.Position, labelDefId);
            // The reference is inserted into the active space first, so Label.Id below names an
            // object in the database.
            ErrorStatus status = new BlockInserter(Label, Blocks.ActiveSpace(), tr).Insert();
            if (status != ErrorStatus.OK)
                return status;
            // A new attribute decorator is built on each Draw with the current Content and fills
            // the attribute named by AttributeName.
            attribute = new DeAttribute(AttributeName, Content);
            attribute.Decorate(Label, ref tr);
            // Registered before base.Decorate is called on the reference, so it is in place
            // alongside the layer decorator that DeEtykieta added.
            Add(new DeContainer(Label.Id));//dodajemy nowy kontener do struktury etykiety
            status = base.Decorate(Label, ref tr);
            if (status != ErrorStatus.OK)
                return status;
            return ErrorStatus.OK;
        }

        /// <summary>
        /// Invoked with the label name and symbol path when the definition can be neither found nor
        /// imported; LabelDef then yields ObjectId.Null.
        /// </summary>
        public EventHandler<EventArgs> TemplateNotFound; 
        private ObjectId LabelDef
        {
            get
            {
                Document doc = Core.Application.DocumentManager.MdiActiveDocument;
                if (string.IsNullOrEmpty(LabelName))
                {
                    //We try to open block defninition using symbol base name as label name
                    string blockname = Path.GetFileNameWithoutExtension(path);
                    // Example: with no label name and a path of "symbols/ab.dwg", the definition
                    // looked up or imported is named "ab".
                    if (Blocks.Has(blockname, doc.Database, tr))
                        return  Blocks.ByName(blockname, tr).ObjectId;

                    var db = Core.Application.DocumentManager.MdiActiveDocument.Editor.Document.Database;
                    // When no definition of that name exists, the symbol file is imported into the
                    // active drawing's database within the same transaction.
                    if (new BlockImporter().Import(path, db, tr, out ObjectId id) != ErrorStatus.OK)
                    {
                        TemplateNotFound?.Invoke(this, new TemplateNotFoundEventArgs(LabelName, path));
                        return ObjectId.Null;
                    }
                    return id;
                }
                else
                {
                    // With an explicit label name, an existing definition of that name is reused;
                    // otherwise ImportFrom is asked for that named block from the symbol file.
                    if (Blocks.Has(LabelName, doc.Database, tr))
                        return Blocks.ByName(LabelName, tr).ObjectId;
                    else if (BlockImporter.ImportFrom(LabelName, path, out ObjectId id) != ErrorStatus.OK)
                    {
                        TemplateNotFound?.Invoke(this, new TemplateNotFoundEventArgs(LabelName,path));
                        return ObjectId.Null;
                    }
                    else return id;
                }
            }
        }
    }
}
