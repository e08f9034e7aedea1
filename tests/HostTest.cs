using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using Crestron.Logos.SplusObjects;
using UserModule_BLUSTREAM_ACM200_RECEIVER;
using UserModule_BLUSTREAM_ACM200_TRANSMITTER;
using UserModule_ELNEZO;
using Xunit;

// The ACM200 state, the device's ports 80 and 23 and the poll timers are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the SIMPL program of the example against the device stand-in on 127.0.0.1,
/// with its sample state file, and reads what a user sees: the device's lines ("CMD: ...",
/// "RS232: ...") and the program's output lines ("RX7 SWITCHALL = 3"). Tests that type into a
/// module use ids that the state file does not hold, so that no poll overwrites their outputs.
/// </summary>
public abstract class HostTest
{
    private static Action<string> _print = line => { };

    static HostTest()
    {
        // The device stand-in answers on this process's thread pool, where poll timers and
        // guest-mode reads block threads while they wait for it.
        ThreadPool.SetMinThreads(32, 32);
        ACM200Device.Start(Path.Combine(AppContext.BaseDirectory, "state.json"), line => _print(line));
    }

    protected readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();
    private readonly SimplProgram _program;

    protected HostTest()
    {
        _print = Lines.Enqueue;
        _program = new SimplProgram(Lines.Enqueue);
    }

    protected void Elnezo(int pollTime = 3600)
    {
        _program.Start(new UserModuleClass_ELNEZO("ACM200", "L1", CrestronStringEncoding.eEncodingASCII), "IP_ADDRESS", "127.0.0.1", "POLLTIME", pollTime.ToString());
    }

    protected void Receiver(int id, int autoMatrixMode = 0, int autoJoinMode = 0)
    {
        _program.Start(new UserModuleClass_BLUSTREAM_ACM200_RECEIVER("RX" + id, "L2", CrestronStringEncoding.eEncodingASCII), "ID", id.ToString(), "AUTOMATRIXMODE", autoMatrixMode.ToString(), "AUTOJOINMODE", autoJoinMode.ToString());
    }

    protected void Transmitter(int id)
    {
        _program.Start(new UserModuleClass_BLUSTREAM_ACM200_TRANSMITTER("TX" + id, "L3", CrestronStringEncoding.eEncodingASCII), "ID", id.ToString());
    }

    protected void Type(params string[] lines)
    {
        foreach (var line in lines)
            _program.Type(line);
    }

    protected string[] Commands
    {
        get { return Lines.Where(line => line.StartsWith("CMD: ")).Select(line => line.Substring(5)).ToArray(); }
    }

    protected int Count(string line)
    {
        return Lines.Count(l => l == line);
    }

    /// <summary>
    /// Waits at most ten seconds for the line to be shown that many times.
    /// </summary>
    protected void WaitFor(string line, int times = 1)
    {
        for (int i = 0; i < 500 && Count(line) < times; i++)
            Thread.Sleep(20);
        Assert.True(Count(line) >= times, "not shown " + times + " times: " + line);
    }
}
