/*
 * Holds one outlet's number, label, selection flag, latest electrical readings and on/off state.
 * Each reading setter takes the raw text plus availability and validity flags and stores display
 * text: the value rounded to two decimals, the raw text if it does not parse, or "N/A". state is a
 * nullable bool, so "never reported" stays distinct from "off". IsInitialized needs a label, all
 * four readings and a reported state.
 */
using GalvaZo.Interfaces;
using System;

namespace GalvaZo.State
{
    public class OutletState : IInitialized
    {
        private ushort id;
        private bool selected;
        private string label;
        private string currentRmsVoltage;
        private string currentRmsLoad;
        private string currentWattage;
        private string currentPowerFactor;
        /// <summary>
        /// Stays null until SetState is called, and ToggleState leaves it null.
        /// </summary>
        private bool? state;

        public OutletState()
        {
            try
            {
                this.id = 0;
                this.selected = false;
                this.label = string.Empty;
                this.currentRmsVoltage = string.Empty;
                this.currentRmsLoad = string.Empty;
                this.currentWattage = string.Empty;
                this.currentPowerFactor = string.Empty;
                this.state = null;
            }
            catch (Exception)
            {
            }
        }

        public OutletState(ushort id, string name)
        {
            try
            {
                this.id = id;
                this.selected = false;
                this.label = name;
                this.currentRmsVoltage = string.Empty;
                this.currentRmsLoad = string.Empty;
                this.currentWattage = string.Empty;
                this.currentPowerFactor = string.Empty;
                this.state = null;
            }
            catch (Exception)
            {
            }
        }

        public ushort GetID()
        {
            return this.id;
        }

        public string GetLabel()
        {
            return this.label;
        }

        public bool GetSelected()
        {
            return this.selected;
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

        /// <summary>
        /// An unknown state reads as false, the same as off.
        /// </summary>
        public bool GetState()
        {
            return (this.state.HasValue == true && this.state.Value == true);
        }
        public void SetID(ushort value)
        {
            this.id = value;
        }

        public void SetLabel(string value)
        {
            this.label = value;
        }

        public void ToggleSelected()
        {
            this.selected = !selected;
        }

        public void SetSelected(bool value)
        {
            this.selected = value;
        }

        /// <summary>
        /// With both flags true, "229.456" is stored as "229.46" and "abc" is stored unchanged
        /// after Double.Parse throws. If either flag is false, the result is "N/A" whether or not
        /// the parse succeeds. A null value throws in Double.Parse and is formatted as an empty
        /// string. Parsing and formatting use the current culture.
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
        /// Flips only a known state. A null state stays null, because toggling an unknown value has
        /// no meaning.
        /// </summary>
        public void ToggleState()
        {
            if (this.state.HasValue == true)
            {
                this.state = !this.state;
            }
        }

        public void SetState(bool value)
        {
            this.state = value;
        }

        /// <summary>
        /// "N/A" counts as present here, so an outlet with unavailable readings can still report
        /// ready.
        /// </summary>
        public bool IsInitialized()
        {
            return
                !String.IsNullOrEmpty(this.label) &&
                !String.IsNullOrEmpty(this.currentRmsVoltage) &&
                !String.IsNullOrEmpty(this.currentRmsLoad) &&
                !String.IsNullOrEmpty(this.currentWattage) &&
                !String.IsNullOrEmpty(this.currentPowerFactor) &&
                this.state.HasValue;
        }
    }
}
