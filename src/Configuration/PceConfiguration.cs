/*
 * Holds one Pce's settings as plain serializable fields: name, type, address and port as text, a
 * description, and four detector strings.
 */
using System;

namespace Ralronix.Surveyor.Configuration
{
    [Serializable]
    public class PceConfiguration
    {
        public string Name;
        public PceType Type;
        public string IPAddress;
        public string Port;
        public string Description;
        public string DetectorA;
        public string DetectorB;
        public string DetectorC;
        public string DetectorD;
    }
}
