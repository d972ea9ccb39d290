/*
 * The two kinds a PCE's Type can take: standard or monument.
 */
namespace Ralronix.Surveyor.Configuration
{
    public enum PceType
    {
        Standard,
        Monument
    }
}
