/*
 * Contract returning one double step value from Get.
 */
namespace RenneVio.services.Slope
{
    public interface ISlopeStepCalculator
    {
        double Get();
    }
}
