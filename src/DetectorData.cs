/*
 * Serializable record of a detector, holding only its name.
 */
namespace Ralronix.Surveyor
{
    [System.Serializable]
    public class DetectorData
    {
        public string Name;
    }
}
