/*
 * Wraps one typed value in an EventArgs so an event can hand a state object or a string to its
 * handlers. The generic base keeps the value in a settable payload property, and each subclass
 * only fixes the type argument and forwards both constructors to the base.
 */
using GalvaZo.State;
using System;

namespace GalvaZo.Event_Args
{
    public class CustomEventArgs<T> : EventArgs
    {
        public T payload { get; set; }

        /// <summary>
        /// With no argument the payload is default(T), which is null for the string and class
        /// payloads used by the subclasses here.
        /// </summary>
        public CustomEventArgs()
        {
            this.payload = default(T);
        }

        public CustomEventArgs(T payload)
        {
            this.payload = payload;
        }
    }

    public class OutletsListEventArgs : CustomEventArgs<OutletsState>
    {
        public OutletsListEventArgs() : base()
        { }

        public OutletsListEventArgs(OutletsState payload) : base(payload)
        { }
    }

    public class TemperatureInfoEventArgs : CustomEventArgs<TemperatureState>
    {
        public TemperatureInfoEventArgs() : base()
        { }

        public TemperatureInfoEventArgs(TemperatureState payload) : base(payload)
        { }
    }

    public class StringEventArgs : CustomEventArgs<string>
    {
        public StringEventArgs() : base()
        { }

        public StringEventArgs(string payload) : base(payload)
        { }
    }

    public class LogEntriesListEventArgs : CustomEventArgs<LogEntriesState>
    {
        public LogEntriesListEventArgs() : base()
        { }

        public LogEntriesListEventArgs(LogEntriesState payload) : base(payload)
        { }
    }
}
