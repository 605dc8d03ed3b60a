using RenneVio.services;
using RenneVio.Decorators;
using RenneVio.BDOT500.EGIB;


namespace RenneVio.BDOT500
{
    /// <summary>
    /// Base for EGIB labels: black text, placed on layer "RenneVio_" plus the code.
    /// </summary>
    class DeEGIBDescription : DeMTextEtykieta
    {
        public DeEGIBDescription(double txtSize, TextProvider txt, DeDataLabel data, string code)
            : base(txtSize, txt, data, code)
        {
            Add(new DeEGIBColor());
            Add(new DeLayer("RenneVio_" + code));
        }

        /// <summary>
        /// This variant with an explicit position does not add the layer decorator.
        /// </summary>
        public DeEGIBDescription(double txtSize, TextProvider txt, DeDataLabel data, string code, IPositionProvider position) : base(txtSize,txt, data, code, position)
        {
            Add(new DeEGIBColor());
           
        }
    }
}
