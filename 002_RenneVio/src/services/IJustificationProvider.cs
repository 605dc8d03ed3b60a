/*
 * Internal contract exposing one read-only AttachmentPoint as the justification.
 */
using ZwSoft.ZwCAD.DatabaseServices;

namespace RenneVio.services
{
    interface IJustificationProvider
    {
        AttachmentPoint Justification { get; }
    }
}
