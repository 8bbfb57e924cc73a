/*
 * Region choices with fixed numbers; General is 0, so it is the default value.
 */
namespace QuareTix.Deklarationen
{
    public enum RegionalTemplate { General = 0, DEU = 1, USA = 2, GBR = 3, ITA = 4, AUT = 5 };
}
