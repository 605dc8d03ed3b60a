/*
 * Declares an EGIB class with no data and only a parameterless constructor.
 */
namespace BDOT500.DataModel.EGIB
{
    public class EGB_OperatyTechniczne
    {
        public EGB_OperatyTechniczne()
        {
        }
    }
}
