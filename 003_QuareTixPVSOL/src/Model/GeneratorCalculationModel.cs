/*
 * An empty model class that is passed into GeneratorVerification and carries no data.
 */
namespace QuareTix.PVSOL.Model
{
    public class GeneratorCalculationModel
    {
    }
}
