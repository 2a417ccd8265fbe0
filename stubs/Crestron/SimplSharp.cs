// Stand-in for the control processor's runtime (Crestron.SimplSharp): locks, events and host name
// resolution, done with .NET's own threading and DNS.
using System.Threading;

namespace Crestron.SimplSharp
{
    public class CCriticalSection
    {
        public void Enter()
        {
            Monitor.Enter(this);
        }

        public void Leave()
        {
            Monitor.Exit(this);
        }
    }

    public class CEvent
    {
        AutoResetEvent handle = new AutoResetEvent(false);

        public void Close()
        {
            handle.Dispose();
        }

        public bool Reset()
        {
            return handle.Reset();
        }

        public bool Set()
        {
            return handle.Set();
        }

        public bool Wait(int timeOutInMs)
        {
            return handle.WaitOne(timeOutInMs);
        }
    }

    public class CMutex
    {
        Mutex handle = new Mutex();

        public void Close()
        {
            handle.Dispose();
        }

        public void ReleaseMutex()
        {
            handle.ReleaseMutex();
        }

        public bool WaitForMutex()
        {
            return handle.WaitOne();
        }
    }

    public static class InitialParametersClass
    {
        public delegate string ResolveHostNameFunctionDelegate(string hostName);

        public static ResolveHostNameFunctionDelegate ResolveHostName;
    }
}

namespace Crestron.SimplSharp.CrestronIO
{
    public class StreamReader : System.IO.StreamReader
    {
        public StreamReader(System.IO.Stream stream) : base(stream)
        {
        }
    }
}
