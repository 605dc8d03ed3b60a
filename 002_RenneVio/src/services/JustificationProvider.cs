/*
 * Translates a numeric justification code into an MText attachment point and provides a fixed
 * middle-centre default. The codes follow a 3×3 grid read from the bottom: 1–3 are bottom left,
 * centre and right, 4–6 the middle row, and 7–9 the top row.
 */
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    internal class JustificationProvider : IJustificationProvider
    {
        public JustificationProvider(int? justification)
        {
            switch (justification)
            {
                case 1:
                    Justification = AttachmentPoint.BottomLeft;
                    return;
                case 2:
                    Justification = AttachmentPoint.BottomCenter;
                    return;
                case 3:
                    Justification = AttachmentPoint.BottomRight;
                    return;
                case 4:
                    Justification = AttachmentPoint.MiddleLeft;
                    return;
                case 5:
                    Justification = AttachmentPoint.MiddleCenter;
                    return;
                case 6:
                    Justification = AttachmentPoint.MiddleRight;
                    return;
                case 7:
                    Justification = AttachmentPoint.TopLeft;
                    return;
                case 8:
                    Justification = AttachmentPoint.TopCenter;
                    return;
                case 9:
                    Justification = AttachmentPoint.TopRight;
                    return;
            }
            // A null code or any code outside 1–9 falls back to MiddleCenter; for example, 0 or 12
            // give the same result as 5.
            Justification = AttachmentPoint.MiddleCenter;
        }

        public AttachmentPoint Justification { get; }
    }

    internal class DefaultJustificationProvider : IJustificationProvider
    {
        public AttachmentPoint Justification
        {
            get { return AttachmentPoint.MiddleCenter; }
        }

        public DefaultJustificationProvider()
        { }
    }
}
