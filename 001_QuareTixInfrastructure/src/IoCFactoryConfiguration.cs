/*
 * Settings for IoCFactory: the database file path and the host assembly name.
 */
namespace QuareTix.Infrastructure
{
    public class IoCFactoryConfiguration
    {
        public string SdfFilePath { get; set; }
        public string ExeName { get; set; }
    }
}
