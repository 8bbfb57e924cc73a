/*
 * An empty model class with no fields, properties or methods.
 */
namespace QuareTix.PVSOL.Model
{
    public class PVInvGridConnCalculationModel
    {
    }
}
