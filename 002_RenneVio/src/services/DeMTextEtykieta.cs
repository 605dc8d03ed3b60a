/*
 * Draws a label as multiline text in the active space. Decorate stores the target entity and
 * transaction, marks the data record as referenced, and then calls Draw. Draw builds the MText
 * from the position, justification and rotation providers and passes it to the base decorators.
 * These include the layer and, with the size-taking constructors, the text size.
 */
using Library.Exceptions;
using RenneVio.Decorators;
using ZM = ZWLibrary.Blocks;
using ZwSoft.ZwCAD.DatabaseServices;
using RenneVio.BDOT500;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using ZWLibrary;

namespace RenneVio.services
{
    abstract class DeMTextEtykieta : DeEtykieta
    {
        public MText Label;
        public DeMTextEtykieta(TextProvider content, DeDataLabel data, string code) : base(content, data, code) { }
        public DeMTextEtykieta(double textsize, TextProvider content, DeDataLabel data, string code, IPositionProvider position) : base(content, data, code, position)
        {
            Add(new DeTextSize(textsize));
        }
        public DeMTextEtykieta(double textsize, TextProvider content, DeDataLabel data, string code) : this(textsize, content, data, code, new FixedPositionProvider(new Point3d(0, 0, 0))) { }
        /// <summary>
        /// A DeNullDataLabel is supplied so that data is set when Decorate calls SetReferenced.
        /// </summary>
        public DeMTextEtykieta(double textsize, TextProvider content, string code) : base(content, new DeNullDataLabel(), code)
        {
            Add(new DeTextSize(textsize));
        }   
        

        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            if (entity == null)
                return ErrorStatus.NotApplicable;


            e = entity;
            this.tr = tr;
            data.SetReferenced(entity, tr);
            // The Draw status is ignored; Decorate reports OK even when child decorators fail.
            Draw();
            return ErrorStatus.OK;


        }

        public override ErrorStatus Draw()
        {
            // Contents is virtual, so subclasses can change the text while the same position,
            // attachment and rotation are used.
            Label = new MText() { Contents = Contents, Location = Position.Position, Attachment = Justification.Justification, Rotation = Rotation.Rotation };
            
            (tr.GetObject(Blocks.ActiveSpace(), OpenMode.ForWrite) as BlockTableRecord).AppendEntity(Label);
            // The MText is appended and registered with the transaction before the decorators run
            // on it.
            tr.AddNewlyCreatedDBObject(Label, true);
            ErrorStatus status = base.Decorate(Label, ref tr);
            if (status != ErrorStatus.OK)
                return status;
            return ErrorStatus.OK;
        }

        public virtual string Contents => Content.Message;

        public override ObjectIdCollection Drawn
        {
            // Adds the label id to whatever the base reports; nothing is added before Draw has
            // run.
            get { ObjectIdCollection c = base.Drawn;
                if (Label != null)
                    c.Add(Label.ObjectId);
                return c; }
        }
    }
}
