/*
 * Stores four threshold levels, upper and lower critical and warning, each as a double paired with
 * a bool flag marking it active, plus an integer assertionTimeout and a double
 * deassertionHysteresis.
 */
namespace GalvaZo.Model
{
    public class SensorThresholdReturn
    {
        public bool upperCriticalActive { get; set; }

        public double upperCritical { get; set; }

        public bool upperWarningActive { get; set; }

        public double upperWarning { get; set; }

        public bool lowerWarningActive { get; set; }

        public double lowerWarning { get; set; }

        public bool lowerCriticalActive { get; set; }

        public double lowerCritical { get; set; }

        public int assertionTimeout { get; set; }

        public double deassertionHysteresis { get; set; }
    }
}
