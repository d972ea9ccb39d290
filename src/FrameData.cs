/*
 * Serializable record of a frame's name and its X, Y, Z position.
 */
namespace Ralronix.Surveyor
{
    [System.Serializable]
    public class FrameData
    {
        public string Name;
        public double X, Y, Z;
    }
}
