// Part of the ZWCAD stand-in (stubs/ZwCAD): single-line and multiline texts.
// The stand-in has no fonts: text extents are estimated (character width 0.6 x height).
using System;
using System.Linq;
using System.Text.RegularExpressions;
using ZwSoft.ZwCAD.Geometry;

namespace ZwSoft.ZwCAD.DatabaseServices
{
    public enum AttachmentPoint
    {
        TopLeft = 1, TopCenter = 2, TopRight = 3,
        MiddleLeft = 4, MiddleCenter = 5, MiddleRight = 6,
        BottomLeft = 7, BottomCenter = 8, BottomRight = 9,
        BaseLeft = 10, BaseCenter = 11, BaseRight = 12,
    }

    internal static class TextGeometry
    {
        /// <summary>Extents of a width x height box placed at the attachment point, turned by rotation.</summary>
        internal static Extents3d Box(Point3d at, double width, double height, double rotation, AttachmentPoint attachment)
        {
            int a = (int)attachment;
            int col = a >= 10 ? (a - 10) : (a - 1) % 3;          // 0 left, 1 centre, 2 right
            int row = a >= 10 ? 2 : (a - 1) / 3;                   // 0 top, 1 middle, 2 bottom
            double x0 = -col * width / 2, y0 = -(2 - row) * height / 2;
            var turn = Matrix3d.Rotation(rotation, Vector3d.ZAxis, Point3d.Origin);
            var corners = new[] { new Vector3d(x0, y0, 0), new Vector3d(x0 + width, y0, 0), new Vector3d(x0, y0 + height, 0), new Vector3d(x0 + width, y0 + height, 0) }
                .Select(v => at + turn.Apply(v)).ToList();
            var ext = new Extents3d(corners[0], corners[0]);
            foreach (var c in corners) ext = ext.With(c);
            return ext;
        }

        /// <summary>Angle of the transformed direction of rotation.</summary>
        internal static double Turn(double rotation, Matrix3d m)
        {
            Vector3d d = m.Apply(new Vector3d(Math.Cos(rotation), Math.Sin(rotation), 0));
            return Math.Atan2(d.Y, d.X);
        }
    }

    public class DBText : Entity
    {
        private Point3d position = Point3d.Origin;
        private Point3d alignmentPoint = Point3d.Origin;
        private double height = 2.5;
        private double rotation;
        private string textString = "";
        private ObjectId textStyleId;
        private AttachmentPoint justify = AttachmentPoint.BaseLeft;

        public Point3d Position { get => position; set { db?.NoteWrite(this); position = value; } }
        public Point3d AlignmentPoint { get => alignmentPoint; set { db?.NoteWrite(this); alignmentPoint = value; } }
        public double Height { get => height; set { db?.NoteWrite(this); height = value; } }
        public double Rotation { get => rotation; set { db?.NoteWrite(this); rotation = value; } }
        public string TextString { get => textString; set { db?.NoteWrite(this); textString = value ?? ""; } }
        public AttachmentPoint Justify { get => justify; set { db?.NoteWrite(this); justify = value; } }

        /// <summary>The text style; the database's Standard style when none was set.</summary>
        public ObjectId TextStyleId
        {
            get => textStyleId.IsNull && db != null ? db.Textstyle : textStyleId;
            set { db?.NoteWrite(this); textStyleId = value; }
        }

        /// <summary>Without font metrics the position of a justified text is its alignment point.</summary>
        public void AdjustAlignment(Database alternateDatabaseToUse)
        {
            if (justify != AttachmentPoint.BaseLeft) Position = AlignmentPoint;
        }

        /// <summary>
        /// Only position, alignment point, rotation and height follow the matrix, with the height
        /// scaled by the single ScaleFactor. The stub keeps no normal, width factor or oblique
        /// angle, all of which a real DBText has.
        /// </summary>
        public override void TransformBy(Matrix3d transform)
        {
            db?.NoteWrite(this);
            position = transform.Apply(position);
            alignmentPoint = transform.Apply(alignmentPoint);
            rotation = TextGeometry.Turn(rotation, transform);
            height *= transform.ScaleFactor;
        }

        /// <summary>
        /// The box always starts at Position as its lower-left corner, whatever Justify says, and
        /// is 0.6 x height wide per character. A real DBText measures its glyphs instead. For
        /// example, "ABCD" at height 2.5 gives a 6 x 2.5 box.
        /// </summary>
        public override Extents3d GeometricExtents =>
            TextGeometry.Box(position, 0.6 * height * textString.Length, height, rotation, AttachmentPoint.BottomLeft);

        protected internal override string DumpGeometry() =>
            "at " + position + " height " + Tol.F(height) + " rotation " + Tol.F(rotation);
    }

    public class AttributeDefinition : DBText
    {
        private string tag = "";
        private string prompt = "";

        public string Tag { get => tag; set { db?.NoteWrite(this); tag = value; } }
        public string Prompt { get => prompt; set { db?.NoteWrite(this); prompt = value; } }

        protected internal override string DumpGeometry() => "tag " + tag + " " + base.DumpGeometry();
    }

    public class AttributeReference : DBText
    {
        private string tag = "";

        public string Tag { get => tag; set { db?.NoteWrite(this); tag = value; } }
        /// <summary>Takes tag, text, style, layer and placement from the definition, placed by the block transform.</summary>
        public void SetAttributeFromBlock(AttributeDefinition attdef, Matrix3d blockTransform)
        {
            db?.NoteWrite(this);
            tag = attdef.Tag;
            TextString = attdef.TextString;
            TextStyleId = attdef.TextStyleId;
            Layer = attdef.Layer;
            Color = attdef.Color;
            Justify = attdef.Justify;
            Height = attdef.Height;
            Rotation = attdef.Rotation;
            Position = attdef.Position;
            AlignmentPoint = attdef.AlignmentPoint;
            TransformBy(blockTransform);
        }
    }

    public class MText : Entity
    {
        private Point3d location = Point3d.Origin;
        private string contents = "";
        private double textHeight = 2.5;
        private double rotation;
        private double width;
        private AttachmentPoint attachment = AttachmentPoint.TopLeft;
        private bool backgroundFill;
        private double backgroundScaleFactor = 1.5;
        private ObjectId textStyleId;

        public Point3d Location { get => location; set { db?.NoteWrite(this); location = value; } }
        public string Contents { get => contents; set { db?.NoteWrite(this); contents = value ?? ""; } }
        public double TextHeight { get => textHeight; set { db?.NoteWrite(this); textHeight = value; } }
        public double Rotation { get => rotation; set { db?.NoteWrite(this); rotation = value; } }
        public double Width { get => width; set { db?.NoteWrite(this); width = value; } }
        public AttachmentPoint Attachment { get => attachment; set { db?.NoteWrite(this); attachment = value; } }
        public bool BackgroundFill { get => backgroundFill; set { db?.NoteWrite(this); backgroundFill = value; } }
        public double BackgroundScaleFactor { get => backgroundScaleFactor; set { db?.NoteWrite(this); backgroundScaleFactor = value; } }

        public ObjectId TextStyleId
        {
            get => textStyleId.IsNull && db != null ? db.Textstyle : textStyleId;
            set { db?.NoteWrite(this); textStyleId = value; }
        }

        /// <summary>The contents without formatting codes; paragraphs (\P) become new lines.</summary>
        public string Text
        {
            get
            {
                string s = contents.Replace("\\P", "\n");
                s = Regex.Replace(s, @"\\[A-Za-z][^;\\{}]*;", "");
                return s.Replace("{", "").Replace("}", "");
            }
        }

        public override void TransformBy(Matrix3d transform)
        {
            db?.NoteWrite(this);
            location = transform.Apply(location);
            rotation = TextGeometry.Turn(rotation, transform);
            textHeight *= transform.ScaleFactor;
            width *= transform.ScaleFactor;
        }

        public override Extents3d GeometricExtents
        {
            get
            {
                string[] lines = Text.Split('\n');
                double w = Math.Max(width, 0.6 * textHeight * lines.Max(l => l.Length));
                // Lines are spaced at a fixed 1.667 x TextHeight, with no LineSpacingFactor,
                // whereas the real MText uses its font and spacing factor. For example, 3 lines at
                // height 2.5 give 2.5 x (5.001 - 0.667), about 10.83 high.
                double h = textHeight * (1.667 * lines.Length - 0.667);
                return TextGeometry.Box(location, w, h, rotation, attachment);
            }
        }

        protected internal override string DumpGeometry() =>
            "at " + location + " height " + Tol.F(textHeight) + " rotation " + Tol.F(rotation) + " attachment " + attachment;
    }
}
