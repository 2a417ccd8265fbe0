/*
 * Holds PDU-wide data as display strings: model, IP and MAC address, nameplate ratings, live inlet
 * readings, and voltage and current threshold pairs. The identity and rating setters store values
 * unchanged. The reading setters round to two decimals, or write "N/A" when the flags mark a
 * reading as unavailable or invalid. Each threshold setter writes its low and high values
 * together. IsInitialized reports ready only when none of the fifteen fields is null or empty.
 */
using GalvaZo.Interfaces;
using System;

namespace GalvaZo.State
{
    public class PduState : IInitialized
    {
        /// <summary>
        /// All fields start as empty strings, and an empty field keeps IsInitialized false.
        /// </summary>
        private string model;
        private string ipAddress;
        private string macAddress;
        private string ratingVoltage;
        private string ratingCurrent;
        private string ratingFrequency;
        private string ratingPower;
        private string currentRmsVoltage;
        private string currentRmsLoad;
        private string currentWattage;
        private string currentPowerFactor;
        private string thresholdVoltageLow;
        private string thresholdVoltageHigh;
        private string thresholdCurrentLow;
        private string thresholdCurrentHigh;

        public PduState()
        {
            try
            {
                this.model = string.Empty;
                this.ipAddress = string.Empty;
                this.macAddress = string.Empty;
                this.ratingVoltage = string.Empty;
                this.ratingCurrent = string.Empty;
                this.ratingFrequency = string.Empty;
                this.ratingPower = string.Empty;
                this.currentRmsVoltage = string.Empty;
                this.currentRmsLoad = string.Empty;
                this.currentWattage = string.Empty;
                this.currentPowerFactor = string.Empty;
                this.thresholdVoltageLow = string.Empty;
                this.thresholdVoltageHigh = string.Empty;
                this.thresholdCurrentLow = string.Empty;
                this.thresholdCurrentHigh = string.Empty;
            }
            catch (Exception)
            {
            }
        }

        public string GetModel()
        {
            return model;
        }

        public string GetIPAddress()
        {
            return ipAddress;
        }

        public string GetMACAddress()
        {
            return macAddress;
        }

        public string GetRatingVoltage()
        {
            return ratingVoltage;
        }

        public string GetRatingCurrent()
        {
            return ratingCurrent;
        }

        public string GetRatingFrequency()
        {
            return ratingFrequency;
        }

        public string GetRatingPower()
        {
            return ratingPower;
        }

        public string GetCurrentRmsVoltage()
        {
            return currentRmsVoltage;
        }

        public string GetCurrentRmsLoad()
        {
            return currentRmsLoad;
        }

        public string GetCurrentWattage()
        {
            return currentWattage;
        }

        public string GetCurrentPowerFactor()
        {
            return currentPowerFactor;
        }

        public string GetThresholdVoltageLow()
        {
            return thresholdVoltageLow;
        }

        public string GetThresholdVoltageHigh()
        {
            return thresholdVoltageHigh;
        }

        public string GetThresholdCurrentLow()
        {
            return thresholdCurrentLow;
        }

        public string GetThresholdCurrentHigh()
        {
            return thresholdCurrentHigh;
        }

        /// <summary>
        /// No trimming or checking is done, so a null or empty model leaves the state not ready.
        /// </summary>
        public void SetModel(string value)
        {
            this.model = value;
        }

        public void SetIPAddress(string value)
        {
            this.ipAddress = value;
        }

        public void SetMACAddress(string value)
        {
            this.macAddress = value;
        }

        public void SetRatingVoltage(string value)
        {
            this.ratingVoltage = value;
        }

        public void SetRatingCurrent(string value)
        {
            this.ratingCurrent = value;
        }

        public void SetRatingFrequency(string value)
        {
            this.ratingFrequency = value;
        }

        public void SetRatingPower(string value)
        {
            this.ratingPower = value;
        }

        /// <summary>
        /// With both flags true, "12.3456" is stored as "12.35". If either flag is false, "N/A" is
        /// stored even for a valid number. Unparsable text is kept as given. Math.Round uses
        /// round-half-to-even by default.
        /// </summary>
        public void SetCurrentRmsVoltage(string value, bool available, bool valid)
        {
            try
            {
                double val = Double.Parse(value);
                this.currentRmsVoltage = (available && valid) ? String.Format("{0}", Math.Round(val, 2)) : "N/A";
            }
            catch (Exception)
            {
                this.currentRmsVoltage = (available && valid) ? String.Format("{0}", value) : "N/A";
            }
        }

        /// <summary>
        /// Same rounding, raw-text fallback and "N/A" rule as SetCurrentRmsVoltage.
        /// </summary>
        public void SetCurrentRmsLoad(string value, bool available, bool valid)
        {
            try
            {
                double val = Double.Parse(value);
                this.currentRmsLoad = (available && valid) ? String.Format("{0}", Math.Round(val, 2)) : "N/A";
            }
            catch (Exception)
            {
                this.currentRmsLoad = (available && valid) ? String.Format("{0}", value) : "N/A";
            }
        }

        /// <summary>
        /// Same rounding, raw-text fallback and "N/A" rule as SetCurrentRmsVoltage.
        /// </summary>
        public void SetCurrentWattage(string value, bool available, bool valid)
        {
            try
            {
                double val = Double.Parse(value);
                this.currentWattage = (available && valid) ? String.Format("{0}", Math.Round(val, 2)) : "N/A";
            }
            catch (Exception)
            {
                this.currentWattage = (available && valid) ? String.Format("{0}", value) : "N/A";
            }
        }

        /// <summary>
        /// Same rounding, raw-text fallback and "N/A" rule as SetCurrentRmsVoltage.
        /// </summary>
        public void SetCurrentPowerFactor(string value, bool available, bool valid)
        {
            try
            {
                double val = Double.Parse(value);
                this.currentPowerFactor = (available && valid) ? String.Format("{0}", Math.Round(val, 2)) : "N/A";
            }
            catch (Exception)
            {
                this.currentPowerFactor = (available && valid) ? String.Format("{0}", value) : "N/A";
            }
        }

        /// <summary>
        /// Both values are parsed before either is stored. If one fails, both are kept raw: low
        /// "100.256" with high "n/a" stores "100.256" and "n/a", not "100.26". There are no
        /// availability flags, so this setter never writes "N/A" itself.
        /// </summary>
        public void SetThresholdVoltage(string low, string high)
        {
            try
            {
                double lowValue = Double.Parse(low);
                double highValue = Double.Parse(high);
                this.thresholdVoltageLow = String.Format("{0}", Math.Round(lowValue, 2));
                this.thresholdVoltageHigh = String.Format("{0}", Math.Round(highValue, 2));
            }
            catch (Exception)
            {
                this.thresholdVoltageLow = String.Format("{0}", low);
                this.thresholdVoltageHigh = String.Format("{0}", high);
            }
        }

        /// <summary>
        /// Same all-or-nothing parsing as SetThresholdVoltage. One unparsable bound leaves both
        /// bounds as raw text.
        /// </summary>
        public void SetThresholdCurrent(string low, string high)
        {
            try
            {
                double lowValue = Double.Parse(low);
                double highValue = Double.Parse(high);
                this.thresholdCurrentLow = String.Format("{0}", Math.Round(lowValue, 2));
                this.thresholdCurrentHigh = String.Format("{0}", Math.Round(highValue, 2));
            }
            catch (Exception)
            {
                this.thresholdCurrentLow = String.Format("{0}", low);
                this.thresholdCurrentHigh = String.Format("{0}", high);
            }
        }

        /// <summary>
        /// "N/A" readings count as present, so only never-set or null fields block readiness.
        /// </summary>
        public bool IsInitialized()
        {
            return
                !String.IsNullOrEmpty(this.model) &&
                !String.IsNullOrEmpty(this.ipAddress) &&
                !String.IsNullOrEmpty(this.macAddress) &&
                !String.IsNullOrEmpty(this.ratingVoltage) &&
                !String.IsNullOrEmpty(this.ratingCurrent) &&
                !String.IsNullOrEmpty(this.ratingFrequency) &&
                !String.IsNullOrEmpty(this.ratingPower) &&
                !String.IsNullOrEmpty(this.currentRmsVoltage) &&
                !String.IsNullOrEmpty(this.currentRmsLoad) &&
                !String.IsNullOrEmpty(this.currentWattage) &&
                !String.IsNullOrEmpty(this.currentPowerFactor) &&
                !String.IsNullOrEmpty(this.thresholdVoltageLow) &&
                !String.IsNullOrEmpty(this.thresholdVoltageHigh) &&
                !String.IsNullOrEmpty(this.thresholdCurrentLow) &&
                !String.IsNullOrEmpty(this.thresholdCurrentHigh);
        }
    }
}
