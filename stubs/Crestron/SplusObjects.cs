// Stand-in for the control processor's runtime (Crestron.Logos.SplusObjects / SplusLibrary): the
// module base class and its signals. A host sets parameters, pushes and releases digital inputs by
// join number, and sees each output change and each Trace line.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using Amib.Threading.Internal;

namespace Amib.Threading.Internal
{
    public delegate object SmartThreadSPLUSGLobalEventHandler(object eventInfo);
}

namespace Crestron.Logos.SplusLibrary
{
    using Crestron.Logos.SplusObjects;

    public static class Functions
    {
        public static ushort BoolToInt(bool value)
        {
            return (ushort)(value ? 1 : 0);
        }

        /// <summary>
        /// The 1-based position, within its array, of the input that fired.
        /// </summary>
        public static ushort GetLastModifiedArrayIndex(SignalEventArgs args)
        {
            return (ushort)(args.Signal.Join - args.Signal.ArrayBase + 1);
        }

        /// <summary>
        /// Waits the given number of milliseconds.
        /// </summary>
        public static void Delay(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }
    }
}

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding { eEncodingASCII }

    public class SplusExecutionContext
    {
    }

    public abstract class SplusObject
    {
        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, object> m_ParameterList = new Dictionary<uint, object>();
        protected SplusStructureBase NVRAM;
        Dictionary<uint, string> parameterValues = new Dictionary<uint, string>();

        /// <summary>
        /// Raised with the output's kind ("digital", "analog" or "serial"), join number and new
        /// value each time an output changes.
        /// </summary>
        public event Action<string, uint, string> OutputChanged;
        public event Action<string> TraceWritten;

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding)
        {
        }

        public abstract void LogosSplusInitialize();
        public abstract void LogosSimplSharpInitialize();
        public abstract object FunctionMain(object obj);

        public void SetParameter(uint join, string value)
        {
            lock (parameterValues) parameterValues[join] = value;
        }

        internal string GetParameter(uint join)
        {
            lock (parameterValues) return parameterValues.TryGetValue(join, out string value) ? value : String.Empty;
        }

        /// <summary>
        /// A join with no input does nothing.
        /// </summary>
        public void Push(uint join)
        {
            if (m_DigitalInputList.TryGetValue(join, out DigitalInput input)) input.Change(1);
        }

        public void Release(uint join)
        {
            if (m_DigitalInputList.TryGetValue(join, out DigitalInput input)) input.Change(0);
        }

        internal void ReportOutput(string kind, uint join, string value)
        {
            OutputChanged?.Invoke(kind, join, value);
        }

        protected void Trace(string format, params object[] args)
        {
            TraceWritten?.Invoke(String.Format(format, args));
        }

        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return new SplusExecutionContext();
        }

        protected void WaitForInitializationComplete()
        {
        }

        protected void SplusThreadStartCode(SignalEventArgs args)
        {
        }

        protected void SplusSimplSharpDelegateThreadStartCode()
        {
        }

        protected void ObjectCatchHandler(Exception ex)
        {
            Trace("{0}", ex);
        }

        protected void ObjectFinallyHandler()
        {
        }

        protected void ObjectFinallyHandler(SignalEventArgs args)
        {
        }
    }

    public class SignalEventArgs : EventArgs
    {
        public DigitalInput Signal { get; private set; }

        public SignalEventArgs(DigitalInput signal)
        {
            Signal = signal;
        }
    }

    public class InputChangeHandlerWrapper
    {
        SmartThreadSPLUSGLobalEventHandler handler;

        /// <summary>
        /// The onThreadPool argument is ignored here. The handler runs synchronously on the thread
        /// that calls Push or Release, so those calls return only after it finishes, whereas on the
        /// processor a SIMPL+ event handler runs on a thread of its own.
        /// </summary>
        public InputChangeHandlerWrapper(SmartThreadSPLUSGLobalEventHandler handler, bool onThreadPool)
        {
            this.handler = handler;
        }

        internal void Invoke(SignalEventArgs args)
        {
            handler(args);
        }
    }

    public class DigitalInput
    {
        ushort value;

        public uint Join { get; private set; }
        public uint ArrayBase { get; private set; }
        public List<InputChangeHandlerWrapper> OnDigitalPush { get; } = new List<InputChangeHandlerWrapper>();
        public List<InputChangeHandlerWrapper> OnDigitalRelease { get; } = new List<InputChangeHandlerWrapper>();

        public DigitalInput(uint join, SplusObject owner) : this(join, join, owner)
        {
        }

        public DigitalInput(uint join, uint arrayBase, SplusObject owner)
        {
            Join = join;
            ArrayBase = arrayBase;
        }

        /// <summary>
        /// Only a change of level runs the push or release handlers.
        /// </summary>
        internal void Change(ushort level)
        {
            if (value == level) return;
            value = level;
            foreach (InputChangeHandlerWrapper wrapper in level == 1 ? OnDigitalPush : OnDigitalRelease) wrapper.Invoke(new SignalEventArgs(this));
        }
    }

    public abstract class Output<T>
    {
        SplusObject owner;
        uint join;
        string kind;
        protected T value;

        protected Output(string kind, uint join, SplusObject owner)
        {
            this.kind = kind;
            this.join = join;
            this.owner = owner;
        }

        protected void Change(T newValue)
        {
            if (Equals(value, newValue)) return;
            value = newValue;
            owner.ReportOutput(kind, join, newValue.ToString());
        }
    }

    public class DigitalOutput : Output<ushort>
    {
        public DigitalOutput(uint join, SplusObject owner) : base("digital", join, owner)
        {
        }

        public ushort Value
        {
            get { return value; }
            set { Change(value); }
        }
    }

    public class AnalogOutput : Output<ushort>
    {
        public AnalogOutput(uint join, SplusObject owner) : base("analog", join, owner)
        {
        }

        public ushort Value
        {
            get { return value; }
            set { Change(value); }
        }
    }

    public class StringOutput : Output<string>
    {
        public StringOutput(uint join, SplusObject owner) : base("serial", join, owner)
        {
            value = String.Empty;
        }

        public void UpdateValue(string text)
        {
            Change(text ?? String.Empty);
        }

        public void UpdateValue(CrestronString text)
        {
            UpdateValue(text.ToString());
        }
    }

    public class InOutArray<T>
    {
        T[] items;

        /// <summary>
        /// Indexed from 1 to size.
        /// </summary>
        public InOutArray(uint size, SplusObject owner)
        {
            items = new T[size + 1];
        }

        public T this[uint index]
        {
            get { return items[index]; }
            set { items[index] = value; }
        }
    }

    /// <summary>
    /// A parameter reads the value the host set for its join when it is asked for it.
    /// </summary>
    public abstract class Parameter
    {
        uint join;
        SplusObject owner;

        protected Parameter(uint join, SplusObject owner)
        {
            this.join = join;
            this.owner = owner;
        }

        protected string Text
        {
            get { return owner.GetParameter(join); }
        }
    }

    public class UShortParameter : Parameter
    {
        public UShortParameter(uint join, SplusObject owner) : base(join, owner)
        {
        }

        public ushort Value
        {
            get { return ushort.TryParse(Text, out ushort value) ? value : (ushort)0; }
        }
    }

    public class StringParameter : Parameter
    {
        public StringParameter(uint join, SplusObject owner) : base(join, owner)
        {
        }

        public override string ToString()
        {
            return Text;
        }
    }

    public class CrestronString
    {
        int maxLength;
        string text = String.Empty;

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner)
        {
            this.maxLength = maxLength;
        }

        public void UpdateValue(string value)
        {
            value = value ?? String.Empty;
            text = value.Length > maxLength ? value.Substring(0, maxLength) : value;
        }

        public void UpdateValue(CrestronString value)
        {
            UpdateValue(value.text);
        }

        public static bool operator ==(CrestronString a, CrestronString b)
        {
            return a?.text == b?.text;
        }

        public static bool operator !=(CrestronString a, CrestronString b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is CrestronString other && this == other;
        }

        public override int GetHashCode()
        {
            return text.GetHashCode();
        }

        public override string ToString()
        {
            return text;
        }
    }

    public class SocketInfo
    {
        public SocketInfo(int id, SplusObject owner)
        {
        }

        public string ResolveHostName(string hostName)
        {
            return Dns.GetHostAddresses(hostName)[0].ToString();
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int id, bool isNvram, bool isArray)
        {
        }
    }

    /// <summary>
    /// Base of the module's NVRAM structure. Nothing is kept across restarts here.
    /// </summary>
    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject owner)
        {
        }

        public void PopulateCustomAttributeList(bool value)
        {
        }
    }
}
