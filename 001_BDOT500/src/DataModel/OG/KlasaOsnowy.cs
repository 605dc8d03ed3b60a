/*
 * Three classes with implicit values 0 to 2; the default is Szczegolowa.
 */
namespace BDOT500.DataModel.OG
{
    public enum KlasaOsnowy
    {
        Szczegolowa,
        Bazowa,
        Fundamentalna,
    }
}
