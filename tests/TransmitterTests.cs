/*
 * Each test registers transmitters, types "TX…" lines and checks the device commands and feedback
 * they produce. Transmitter commands use the IN prefix, where receiver commands use OUT. The poll
 * test checks that each transmitter's status lines appear once even though receiver status
 * repeats.
 */
using System.Linq;
using Xunit;

public class TransmitterTests : HostTest
{
    [Fact]
    public void TransmitterCecSendsOnAndOff()
    {
        Elnezo();
        Transmitter(7);
        Type("TX7 TRANSMITTER_CEC 1", "TX7 TRANSMITTER_CEC 0");
        Assert.Equal(new[] { "IN 7 CEC ON", "IN 7 CEC OFF" }, Commands);
    }

    [Fact]
    public void AudioPushesPickTheSource()
    {
        Elnezo();
        Transmitter(7);
        // "HDMI_AUDIO 0" is a release and sends nothing, so four typed lines give three commands.
        Type("TX7 HDMI_AUDIO 1", "TX7 HDMI_AUDIO 0", "TX7 ANALOG_AUDIO 1", "TX7 AUTO_AUDIO 1");
        Assert.Equal(new[] { "IN 7 AUDORG", "IN 7 AUDANA", "IN 7 AUDAUTO" }, Commands);
    }

    [Fact]
    public void RebootRebootsThisTransmitterOnPush()
    {
        Elnezo();
        Transmitter(7);
        Type("TX7 REBOOT_TRANSMITTER 1", "TX7 REBOOT_TRANSMITTER 0");
        // The release sends nothing, and the command has no space after IN.
        Assert.Equal(new[] { "IN7 RB" }, Commands);
    }

    [Fact]
    public void EdidTakesUpToEighteen()
    {
        Elnezo();
        Transmitter(7);
        Type("TX7 EDID 18", "TX7 EDID 19");
        // 19 is out of range and is dropped without a command.
        Assert.Equal(new[] { "EDID 7 DF 18" }, Commands);
    }

    [Fact]
    public void GuestModeStartsAndStopsForThisTransmitter()
    {
        Elnezo();
        Transmitter(7);
        Type("TX7 GUESTTRANSMITTERSTART 1");
        Assert.Contains("TX7 GUESTMODEACTIVE = 1", Lines);
        Type("TX7 GUESTTRANSMITTERSTOP 1");
        Assert.Equal(new[] { "IN 7 GUEST", "CLOSEACMGUEST" }, Commands);
        Assert.Contains("TX7 GUESTMODEACTIVE = 0", Lines);
    }

    [Fact]
    public void Rs232GoesOutOnTheGuestLinkAndItsReplyToThisTransmitterOnly()
    {
        Elnezo();
        Transmitter(7);
        // Transmitter 8 and receiver 7 are registered so the test can show that neither picks up
        // the reply.
        Transmitter(8);
        Receiver(7);
        Type("TX7 GUESTTRANSMITTERSTART 1", "TX7 TRANSMITTERRS232 hello");
        WaitFor("RS232: hello");
        WaitFor("TX7 FEEDBACK = hello");
        Type("TX7 GUESTTRANSMITTERSTOP 1");
        Assert.DoesNotContain(Lines, line => line.StartsWith("TX8 FEEDBACK") || line.StartsWith("RX7 FEEDBACK"));
    }

    /// <summary>
    /// The expected values are those of transmitters 1 and 2 in the device stand-in's state.json;
    /// receiver 1 shows its name at every poll.
    /// </summary>
    [Fact]
    public void PollFillsEachTransmittersStatusOnce()
    {
        Transmitter(1);
        Transmitter(2);
        Receiver(1);
        Elnezo(1);
        // Receiver 1's name repeats at each poll, so waiting for it twice lets more than one poll
        // pass before the transmitter lines are counted.
        WaitFor("RX1 NAME$ = Lounge TV", 2);
        foreach (var line in new[] {
            "TX1 NAME$ = Lounge Sky", "TX1 MODEL$ = TX-100", "TX1 IP$ = 169.254.1.1", "TX1 MAC_ADDR$ = 00:1e:c0:00:00:01",
            "TX2 NAME$ = Office PC", "TX2 MODEL$ = TX-200", "TX2 IP$ = 169.254.1.2", "TX2 MAC_ADDR$ = 00:1e:c0:00:00:02" })
            Assert.Equal(1, Count(line));
        // Four status lines per transmitter times two transmitters gives 8, so no other TX line
        // may appear.
        Assert.Equal(8, Lines.Count(line => line.StartsWith("TX")));
    }
}
