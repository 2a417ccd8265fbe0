/*
 * Groups the five state objects for one PDU: device info, temperature, outlets, dry contacts and
 * log entries. It reports itself ready only when all five are ready. Each getter returns the
 * single instance created here, so callers update the shared object in place rather than replacing
 * it.
 */
using GalvaZo.Interfaces;
using GalvaZo.Maps;
using System;

namespace GalvaZo.State
{
    public class DeviceState : IInitialized
    {
        private PduState pduState;
        private TemperatureState temperatureState;
        private OutletsState outletsState;
        private DryContactsState dryContactsState;
        private LogEntriesState logEntriesState;

        /// <summary>
        /// If one of these constructors throws, the exception is swallowed and the fields after it
        /// stay null. The getters would then return null, and IsInitialized would throw a
        /// NullReferenceException.
        /// </summary>
        public DeviceState()
        {
            try
            {
                this.pduState = new PduState();
                this.temperatureState = new TemperatureState();
                this.outletsState = new OutletsState();
                this.dryContactsState = new DryContactsState();
                this.logEntriesState = new LogEntriesState();
            }
            catch (Exception)
            {
            }
        }

        public PduState GetPduState()
        {
            return this.pduState;
        }

        public TemperatureState GetTemperatureState()
        {
            return this.temperatureState;
        }

        public OutletsState GetOutletsState()
        {
            return outletsState;
        }

        public DryContactsState GetDryContactsState()
        {
            return dryContactsState;
        }

        public LogEntriesState GetLogEntriesState()
        {
            return logEntriesState;
        }

        /// <summary>
        /// The &amp;&amp; chain stops at the first part that is not ready. For example, a log state
        /// whose page count was never set makes this false even if every other part is filled.
        /// </summary>
        public bool IsInitialized()
        {
            return 
                this.pduState.IsInitialized() && 
                this.temperatureState.IsInitialized() &&
                this.outletsState.IsInitialized() &&
                this.dryContactsState.IsInitialized() &&
                this.logEntriesState.IsInitialized();
        }
    }
}
