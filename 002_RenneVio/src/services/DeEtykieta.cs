using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.BDOT500;
using RenneVio.Decorators;
using ZWLibrary;
using System;

namespace RenneVio.services
{
    /// <summary>
    /// Dekorator obiektów bazowych zawierający metodę tworzenia wskazanego obiektu
    /// </summary>
    abstract class DeEtykieta : Decorators.Decorators
    {
        public Transaction tr;
        protected Entity e;
        public IPositionProvider Position = new FixedPositionProvider(new Point3d(0, 0, 0));
        public IJustificationProvider Justification = new DefaultJustificationProvider();
        public IRotationProvider Rotation = new RotationProvider(0);
        protected DeDataLabel data;
        public TextProvider Content;


        /// <summary>
        /// Konstruktor bazowy w którym traktujemy wszystko jako tekst i odpowiednie dekoratory stosujemy dla pochodnych klas gdzie zmieniamy metode
        /// </summary>
        public DeEtykieta(TextProvider Content, DeDataLabel data, string code)
        {
            // The layer decorator is added before the null check, so every label lands on layer
            // "RenneVio_" + code even when no data object is given.
            this.Content = Content;
            Add(new DeLayer("RenneVio_" + code));
            // With null data the Save handler is not attached and data stays null, so later calls
            // on data need a non-null instance.
            if (data == null) return;
            this.data = data;
            // Save runs once decoration finishes, so label data is stored only after the label
            // exists.
            DecorationComplete += data.Save;
        }
        public DeEtykieta(TextProvider Content, DeDataLabel data, string code, IPositionProvider position) : this(Content, data, code)
        {
            this.Position = position;
        }
        public abstract ErrorStatus Draw();
        /// <inheritdoc />
        public void SetContents(TextProvider text)
        {
            Content = text;
        }
        /// <summary>
        /// Event handler: expects EntityEventArgs; it moves the label to the raised entity's
        /// position and then decorates that entity.
        /// </summary>
        internal void Mark(object sender, EventArgs e)
        {
            var a = e as EntityEventArgs;
            // This receives the event args object, not an entity.
            data.SetReferenced(e);
            Position = new EntityPositionProvider(a.entity);

            Decorate(a.entity, ref a.tr);
        }
    }
}
