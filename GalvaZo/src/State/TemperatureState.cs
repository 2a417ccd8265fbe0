/*
 * Holds one temperature reading as display strings: the path it is read from, its value, and its
 * low and high thresholds. Numeric input is rounded to two decimals, and unparsable text is kept
 * as given. Unlike the PDU and outlet readings there are no availability flags, so "N/A" is never
 * produced here. It reports ready once all four fields are non-empty.
 */
using GalvaZo.Interfaces;
using System;

namespace GalvaZo.State
{
    public class TemperatureState : IInitialized
    {
        private string path;
        private string value;
        private string thresholdLow;
        private string thresholdHigh;

        public TemperatureState()
        {
            try
            {
                this.path = string.Empty;
                this.value = string.Empty;
                this.thresholdLow = string.Empty;
                this.thresholdHigh = string.Empty;
            }
            catch(Exception)
            {
            }
        }

        public string GetPath()
        {
            return this.path;
        }

        public string GetValue()
        {
            return this.value;
        }

        public string GetThresholdLow()
        {
            return this.thresholdLow;
        }

        public string GetThresholdHigh()
        {
            return this.thresholdHigh;
        }

        public void SetPath(string value)
        {
            this.path = value;
        }

        /// <summary>
        /// "21.456" is stored as "21.46". A null value makes Double.Parse throw and is then
        /// formatted as an empty string, so the state stays not ready.
        /// </summary>
        public void SetValue(string value)
        {
            try
            {
                double val = Double.Parse(value);
                this.value = String.Format("{0}", Math.Round(val, 2));
            }
            catch (Exception)
            {
                this.value = String.Format("{0}", value);
            }
        }

        /// <summary>
        /// Both bounds are parsed before either is assigned. If one fails, both are kept as raw
        /// text instead of leaving one rounded and one raw.
        /// </summary>
        public void SetThreshold(string low, string high)
        {
            try
            {
                double lowValue = Double.Parse(low);
                double highValue = Double.Parse(high);
                this.thresholdLow = String.Format("{0}", Math.Round(lowValue, 2));
                this.thresholdHigh = String.Format("{0}", Math.Round(highValue, 2));
            }
            catch (Exception)
            {
                this.thresholdLow = String.Format("{0}", low);
                this.thresholdHigh = String.Format("{0}", high);
            }
        }

        /// <summary>
        /// A threshold pair stored as raw, unparsable text still counts as present.
        /// </summary>
        public bool IsInitialized()
        {
            return 
                !String.IsNullOrEmpty(this.path) &&
                !String.IsNullOrEmpty(this.value) &&
                !String.IsNullOrEmpty(this.thresholdLow) &&
                !String.IsNullOrEmpty(this.thresholdHigh);
        }
    }
}
