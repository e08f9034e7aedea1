// Stands in for the Crestron control processor's runtime: the console, error log, timer and
// locks of Crestron.SimplSharp, on plain .NET.
using System;
using System.Threading;

namespace Crestron.SimplSharp
{
    public static class CrestronConsole
    {
        public static void PrintLine(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }
    }

    public static class ErrorLog
    {
        public static void Error(string format, params object[] args)
        {
            // Writes to standard output with an "ERROR: " prefix, while Crestron's ErrorLog
            // records into the processor's error log.
            Console.WriteLine("ERROR: " + format, args);
        }
    }

    public delegate void CTimerCallbackFunction(object userObject);

    /// <summary>
    /// A real timer. What a callback throws is printed and the timer keeps its period.
    /// </summary>
    public class CTimer
    {
        private readonly Timer _timer;

        /// <summary>
        /// The timer starts at once and can't be stopped or reset, unlike Crestron's CTimer, which
        /// has Stop and Reset.
        /// </summary>
        public CTimer(CTimerCallbackFunction callback, object userObject, long dueTime, long repeatPeriod)
        {
            _timer = new Timer(state =>
            {
                try
                {
                    callback(userObject);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("CTimer callback failed: {0}", ex.Message);
                }
            }, null, dueTime, repeatPeriod);
        }
    }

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
        private readonly AutoResetEvent _event = new AutoResetEvent(false);

        public void Close()
        {
            _event.Dispose();
        }

        public bool Reset()
        {
            return _event.Reset();
        }

        public bool Set()
        {
            return _event.Set();
        }

        public bool Wait(int timeOutInMs)
        {
            return _event.WaitOne(timeOutInMs);
        }
    }

    public class CMutex
    {
        private readonly Mutex _mutex = new Mutex();

        public void Close()
        {
            _mutex.Dispose();
        }

        public void ReleaseMutex()
        {
            _mutex.ReleaseMutex();
        }

        public bool WaitForMutex()
        {
            return _mutex.WaitOne();
        }
    }
}
