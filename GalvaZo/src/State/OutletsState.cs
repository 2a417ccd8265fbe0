using System;
using System.Collections.Generic;
using GalvaZo.Interfaces;
using Crestron.SimplSharp;
using CCI_Library;

namespace GalvaZo.State
{
    /// <summary>
    /// Outlet list addressed by 1-based index. Getters return empty or false for an out-of-range
    /// index, and setters ignore it.
    /// </summary>
    public class OutletsState : IInitialized
    {
        /// <summary>
        /// Null means the device has not reported a count yet; GetTotal reports that as 0.
        /// </summary>
        ushort? total;
        List<OutletState> outlets;

        /**
         * <summary>
         * Initializes a new instance of the <see cref="OutletsState"/> class.
         * </summary>
         */
        public OutletsState()
        {
            try
            {
                total = null;
                outlets = new List<OutletState>();
            }
            catch (Exception) { }
        }

        public ushort GetTotal()
        {
            return total ?? 0;
        }

        /**
         * <summary>
         * Retrieves total count of Pdu Outlets.
         * </summary>
         * <returns>Count as a ushort</returns>
         */
        public ushort GetCount()
        {
            // This is the number of outlets added so far, which can differ from the reported
            // total.
            return (ushort)outlets.Count;
        }

        /**
         * <summary>
         * Retrieves label of Pdu Outlet.
         * </summary>
         * <param name="index">Index of the Outlet</param>
         * <returns>Label as a string</returns>
         */
        public string GetLabel(ushort index)
        {
            // Index 0 and any index past the list are rejected, so index 1 maps to outlets[0].
            if (index > 0 && index <= outlets.Count) return outlets[index - 1].GetLabel(); else return String.Empty;
        }
        /**
         * <summary>
         * Retrieves selected state of an Outlet.
         * </summary>
         * <param name="index">Index of the Outlet</param>
         * <returns>True if selected, otherwise false</returns>
         */
        public ushort GetSelected(ushort index)
        {
            // Returns the selection as a ushort flag through ToCrestronBool rather than a bool.
            if (index > 0 && index <= outlets.Count) return outlets[index - 1].GetSelected().ToCrestronBool(); else return false.ToCrestronBool();
        }
        /**
         * <summary>
         * Retrieves string of Current RMS Volts for Outlet.
         * </summary>
         * <param name="index">Index of the Outlet</param>
         * <returns>String</returns>
         */
        public string GetCurrentRmsVoltage(ushort index)
        {
            if (index > 0 && index <= outlets.Count) return outlets[index - 1].GetCurrentRmsVoltage();
            else return String.Empty;
        }
        /**
         * <summary>
         * Retrieves string of Current Load for Outlet.
         * </summary>
         * <param name="index">Index of the Outlet</param>
         * <returns>String</returns>
         */
        public string GetCurrentRmsLoad(ushort index)
        {
            if (index > 0 && index <= outlets.Count) return outlets[index - 1].GetCurrentRmsLoad();
            else return String.Empty;
        }
        /**
         * <summary>
         * retrieves string of Current Wattage for Outlet.
         * </summary>
         * <param name="index">Index of the Outlet</param>
         * <returns>String</returns>
         */
        public string GetCurrentWattage(ushort index)
        {
            if (index > 0 && index <= outlets.Count) return outlets[index - 1].GetCurrentWattage();
            else return String.Empty;
        }
        /**
         * <summary>
         * Retrieves string of Current Power Factor for Outlet.
         * </summary>
         * <param name="index">Index of the Outlet</param>
         * <returns>String</returns>
         */
        public string GetCurrentPowerFactor(ushort index)
        {
            if (index > 0 && index <= outlets.Count) return outlets[index - 1].GetCurrentPowerFactor();
            else return String.Empty;
        }
        /**
         * <summary>
         * Retrieves Outlet State.
         * </summary>
         * <param name="index">Index of the Outlet</param>
         * <returns>True if on, otherwise false</returns>
         */
        public ushort GetState(ushort index)
        {
            if (index > 0 && index <= outlets.Count) return outlets[index - 1].GetState().ToCrestronBool(); else return false.ToCrestronBool();
        }
        /**
         * <summary>
         * Retrieves list of all selected Outlets.
         * </summary>
         * <returns>List of Outlets</returns>
         */
        public List<ushort> GetSelectedOutlets()
        {
            // Returns 1-based indexes in list order; with outlets 1 and 3 selected the result is
            // {1, 3}. The list is empty when nothing is selected.
            List<ushort> indexes = new List<ushort>();
            for (ushort i = 0; i < outlets.Count; i++)
            {
                if (outlets[i].GetSelected()) indexes.Add((ushort)(i + 1));
            }
            return indexes;
        }
        /**
         * <summary>
         * Sets the total count of Pdu Outlets.
         * </summary>
         * <param name="value">Total count as a ushort</param>
         */
        public void SetTotal(ushort value)
        {
            total = value;
        }

        /**
         * <summary>
         * Adds Outlet object to list if it does not already exist in list.
         * </summary>
         * <param name="outlet">Outlet object</param>
         */
        public void AddOutlet(OutletState outlet)
        {
            // An outlet whose id already exists is dropped silently, so the first one added for an
            // id is kept. Position in the list follows the order of adding, not the id.
            var result = outlets.Find((x) => x.GetID().Equals(outlet.GetID()));
            if (result == null) outlets.Add(outlet);
        }
        /**
         * <summary>
         * Toggles Outlet's selected state.
         * </summary>
         * <param name="index">Index of the Outlet</param>
         */
        public void ToggleOutletSelect(ushort index)
        {
            if (index > 0 && index <= outlets.Count)
            {
                OutletState outlet = outlets[index - 1];
                if (outlet != null) outlet.ToggleSelected();
            }
        }
        /**
         * <summary>
         * Sets Outlet's select state.
         * </summary>
         * <param name="index">Index of the Outlet</param>
         * <param name="state">Select state</param>
         */
        public void SetOutletSelect(ushort index, ushort state)
        {
            if (index > 0 && index <= outlets.Count)
            {
                OutletState outlet = outlets[index - 1];
                // The ushort is converted through FromCrestronBool before it is stored.
                if (outlet != null) outlet.SetSelected(state.FromCrestronBool());
            }
        }
        /**
         * <summary>
         * Sets all Outlets select state to true.
         * </summary>
         */
        public void SetOutletSelectAll()
        {
            // Applies to every outlet added so far, not to the reported total.
            foreach (OutletState outlet in outlets) outlet.SetSelected(true);
        }
        /**
         * <summary>
         * Sets all Outlets select state to false.
         * </summary>
         */
        public void SetOutletSelectClear()
        {
            foreach (OutletState outlet in outlets) outlet.SetSelected(false);
        }
        /**
         * <summary>
         * Sets and Outlet's RMS Voltage value, available, and valid state.
         * </summary>
         * <param name="index">Index of the Outlet</param>
         * <param name="value">RMS Voltage value</param>
         * <param name="available">Is value available</param>
         * <param name="valid">Is value valid</param>
         */
        public void SetCurrentRmsVoltage(ushort index, string value, bool available, bool valid)
        {
            if (index > 0 && index <= outlets.Count)
            {
                OutletState outlet = outlets[index - 1];
                // The available and valid flags are passed on with the value, so a caller can mark
                // a reading as missing or not trusted.
                if (outlet != null) outlet.SetCurrentRmsVoltage(value, available, valid);
            }
        }
        /**
         * <summary>
         * Sets and Outlet's RMS Load value, available, and valid state.
         * </summary>
         * <param name="index">Index of the Outlet</param>
         * <param name="value">RMS Load value</param>
         * <param name="available">Is value available</param>
         * <param name="valid">Is value valid</param>
         */
        public void SetCurrentRmsLoad(ushort index, string value, bool available, bool valid)
        {
            if (index > 0 && index <= outlets.Count)
            {
                OutletState outlet = outlets[index - 1];
                if (outlet != null) outlet.SetCurrentRmsLoad(value, available, valid);
            }
        }
        /**
         * <summary>
         * Sets and Outlet's wattage value, available, and valid state.
         * </summary>
         * <param name="index">Index of the Outlet</param>
         * <param name="value">Wattage value</param>
         * <param name="available">Is value available</param>
         * <param name="valid">Is value valid</param>
         */
        public void SetCurrentWattage(ushort index, string value, bool available, bool valid)
        {
            if (index > 0 && index <= outlets.Count)
            {
                OutletState outlet = outlets[index - 1];
                if (outlet != null) outlet.SetCurrentWattage(value, available, valid);
            }
        }
        /**
         * <summary>
         * Sets and Outlet's Power Factor value, available, and valid state.
         * </summary>
         * <param name="index">Index of the Outlet</param>
         * <param name="value">Power Factor value</param>
         * <param name="available">Is value available</param>
         * <param name="valid">Is value valid</param>
         */
        public void SetCurrentPowerFactor(ushort index, string value, bool available, bool valid)
        {
            if (index > 0 && index <= outlets.Count)
            {
                OutletState outlet = outlets[index - 1];
                if (outlet != null) outlet.SetCurrentPowerFactor(value, available, valid);
            }
        }
        /**
         * <summary>
         * Sets and Outlet's ON/OFF state.
         * </summary>
         * <param name="index">Index of the Outlet</param>
         * <param name="state">Outlet ON/OFF state</param>
         */
        public void SetOutletState(ushort index, ushort state)
        {
            if (index > 0 && index <= outlets.Count)
            {
                OutletState outlet = outlets[index - 1];
                if (outlet != null) outlet.SetState(state.FromCrestronBool());
            }
        }

        /**
         * <summary>
         * Checks the initialization state of all objects in this and subordinate classes.
         * </summary>
         * <returns>True if intialized, otherwise false.</returns>
         */
        public bool IsInitialized()
        {
            // The state counts as initialized only once the reported total matches the number of
            // outlets added and every outlet is itself initialized.
            if (total == null || total != outlets.Count) return false;
            foreach (var outlet in outlets)
            {
                if (!outlet.IsInitialized()) return false;
            }
            return true;
        }
    }
}
