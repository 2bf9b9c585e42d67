// Stand-in for the control processor's runtime: the thread types that the module uses, over System.Threading.
namespace Crestron.SimplSharp
{
    using System.Threading;

    public class CCriticalSection
    {
    }

    public class CEvent
    {
        ManualResetEvent m_Event = new ManualResetEvent( false );

        public void Close() { m_Event.Close(); }
        public bool Reset() { return m_Event.Reset(); }
        public bool Set() { return m_Event.Set(); }
        public bool Wait( int timeOutInMs ) { return m_Event.WaitOne( timeOutInMs ); }
    }

    public class CMutex
    {
        Mutex m_Mutex = new Mutex();

        public void Close() { m_Mutex.Close(); }
        public void ReleaseMutex() { m_Mutex.ReleaseMutex(); }
        public bool WaitForMutex() { return m_Mutex.WaitOne(); }
    }
}
