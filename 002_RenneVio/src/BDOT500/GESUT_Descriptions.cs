/*
 * Shared building blocks for the utility-network styling: a label base that passes text size,
 * text, label data, code and an optional position to DeMTextEtykieta, a double-line base that adds
 * a per-code layer, a fixed weight and optional feature data, and fixed colour classes used by the
 * per-code decorators. The double-line type rebuilds its decorator list inside Decorate and then
 * passes the entity to DeDoubleLine.
 */
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.Geometry;
using ZwSoft.ZwCAD.Runtime;
using RenneVio.Decorators;
using RenneVio.services;

namespace RenneVio.BDOT500
{
    /// <summary>
    /// The two constructors differ only in whether an IPositionProvider is passed through to
    /// DeMTextEtykieta.
    /// </summary>
    abstract class DeGESUTDescription : DeMTextEtykieta
    {
        public DeGESUTDescription(double txtSize, TextProvider txt, DeDataLabel data, string code): base(txtSize, txt, data, code) { }

        public DeGESUTDescription(double txtSize, TextProvider txt, DeDataLabel data, string code, IPositionProvider position) : base(txtSize, txt, data, code, position)
        { }
    }

    /// <summary>
    /// Double-line styling for utility lines; each instance puts its entity on the layer "RenneVio_"
    /// plus the code, with weight 0.18 mm.
    /// </summary>
    abstract class DeGESUTDoubleLine : DeDoubleLine
    {
        /// <summary>
        /// Feature data that Decorate appends; it stays null for the constructors without a DeData
        /// argument, and then nothing is appended.
        /// </summary>
        protected DeData data;
        /// <summary>
        /// Kept because initDecorators builds the layer name from it.
        /// </summary>
        private string _kod;

        public DeGESUTDoubleLine(LineWeight lineWeight, double scaledDiameter, string kod) : base(lineWeight, scaledDiameter, kod)
        {
            this._kod = kod;
        }

        public DeGESUTDoubleLine(LineWeight lineWeight, double scaledDiameter, string kod, DeData data) : this(lineWeight, scaledDiameter, kod)
        {
            this.data = data;
        }

        public DeGESUTDoubleLine(string ltname, string linpath, LineWeight lineWeight, double scaledDiameter, string kod) : base(ltname, linpath, lineWeight, scaledDiameter, kod)
        {
            this._kod = kod;
        }

        /// <summary>
        /// Rebuilds the list through the overridden initDecorators, so subclass additions such as a
        /// colour are included, then appends the data decorator last, and only after that lets
        /// DeDoubleLine apply everything.
        /// </summary>
        public override ErrorStatus Decorate(Entity entity, ref Transaction tr)
        {
            initDecorators();

            if(data != null)
            {
                _decorators.Add(data);
            }

            return base.Decorate(entity, ref tr);
        }

        protected override void initDecorators()
        {
            base.initDecorators();

            // For example, code "SUCP" gives the layer "RenneVio_SUCP".
            Add(new DeLayer("RenneVio_" + _kod));
            Add(new DeLineWeight(LineWeight.LineWeight018));
        }
    }

    #region SUCx
    /// <summary>
    /// Each colour class fixes three components for DeColor; the SUPx, SUSx, SUNx and SULx classes
    /// all pass 0, 0, 0.
    /// </summary>
    public class DeSUCxColor : DeColor { public DeSUCxColor() : base(210, 0, 210) { } }
    public class DeSUKxColor : DeColor { public DeSUKxColor() : base(128, 51, 00) { } }
    public class DeSUGxColor : DeColor { public DeSUGxColor() : base(191, 191, 00) { } }
    public class DeSUTxColor : DeColor { public DeSUTxColor() : base(255, 145, 00) { } }
    public class DeSUExColor : DeColor { public DeSUExColor() : base(255, 00, 00) { } }
    public class DeSUWxColor : DeColor { public DeSUWxColor() : base(000, 00, 255) { } }
    public class DeSUPxColor : DeColor { public DeSUPxColor() : base(0, 0, 0) { } }
    public class DeSUSxColor : DeColor { public DeSUSxColor() : base(0, 0, 0) { } }
    public class DeSUNxColor : DeColor { public DeSUNxColor() : base(0, 0, 0) { } }
    public class DeSULxColor : DeColor { public DeSULxColor() : base(0, 0, 0) { } }
    #endregion
}
