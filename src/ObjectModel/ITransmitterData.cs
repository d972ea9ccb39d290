/*
 * Marker interface for transmitter data, with no members.
 */
namespace Ralronix.Surveyor.ObjectModel
{
    public interface ITransmitterData
    {
    }
}
