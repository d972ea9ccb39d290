/*
 * Whether a PCE is disconnected or connected; Disconnected is the default value.
 */
namespace Ralronix.Surveyor.ObjectModel
{
    public enum PceStatus
    {
        Disconnected,
        Connected
    }
}
