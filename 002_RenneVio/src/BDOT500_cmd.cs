/*
 * An empty subclass of Gis_Obiect_cmd, so the inherited cmdname yields "BDOT500".
 */
namespace RenneVio
{
    internal class BDOT500_cmd : Gis_Obiect_cmd
    {
    }
}
