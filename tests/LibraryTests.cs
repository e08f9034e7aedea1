using System;
using BelraTro;
using Xunit;

/// <summary>
/// Library calls that no module makes, on an ACM200 after init.
/// </summary>
public class LibraryTests : HostTest
{
    [Fact]
    public void Rs232PassesDataThroughGuestModeOverHttp()
    {
        var acm = new ACM200();
        acm.init("127.0.0.1", 3600);
        acm.RS232("OUT", 3, "PWR ON");
        // One RS232 call gives three HTTP commands in this order: open guest mode, send the data,
        // close guest mode.
        Assert.Equal(new[] { "OUT 3 GUEST", "PWR ON", "CLOSEACMGUEST" }, Commands);
    }

    [Fact]
    public void Rs232SettingsSendsStateBaudAndBits()
    {
        var acm = new ACM200();
        acm.init("127.0.0.1", 3600);
        acm.RS232Settings("IN", 2, "ON", "9600", "8");
        Assert.Equal(new[] { "IN 2 SG ON BR 9600 BIT 8" }, Commands);
    }

    [Fact]
    public void AFailedCommandThrowsButACustomCommandOnlyLogs()
    {
        var acm = new ACM200();
        // Port 1 on the loopback address has no listener, so every request from this instance
        // fails.
        acm.init("127.0.0.1:1", 3600);
        try
        {
            // The same failure throws from IR but is only logged by CustomCommand, which returns
            // normally.
            Assert.Throws<ArgumentException>(() => acm.IR(1));
            acm.CustomCommand("IR ON");
        }
        finally
        {
            acm.init("127.0.0.1", 3600);
        }
    }
}
