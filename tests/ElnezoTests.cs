using Xunit;

public class ElnezoTests : HostTest
{
    [Fact]
    public void PollTimeStartsPollingThatReachesReceiversAndTransmitters()
    {
        Receiver(1);
        Transmitter(1);
        // The poll time is 1 here, so polls repeat quickly and the receiver and transmitter,
        // started before the ELNEZO module, both get status.
        Elnezo(1);
        // NAME$ is a string output, which is raised on every write, so asking for the line twice
        // checks that a second poll happened.
        WaitFor("RX1 NAME$ = Lounge TV", 2);
        WaitFor("TX1 NAME$ = Lounge Sky");
    }

    [Fact]
    public void IrPortSendsOnAndOff()
    {
        Elnezo();
        Type("ACM200 IR_PORT 1", "ACM200 IR_PORT 0");
        Assert.Equal(new[] { "IR ON", "IR OFF" }, Commands);
    }

    [Fact]
    public void VideoWallConfigAppliesOnlyValuesUpToNine()
    {
        Elnezo();
        // Per the assertion, only config 9 under wall 2 sends a command. Config 10 sends nothing,
        // and neither does config 3 after VIDEOWALL 10.
        Type("ACM200 VIDEOWALL 2", "ACM200 VIDEOWALLCONFIG 9", "ACM200 VIDEOWALLCONFIG 10", "ACM200 VIDEOWALL 10", "ACM200 VIDEOWALLCONFIG 3");
        Assert.Equal(new[] { "VW 2 C 9 APPLY" }, Commands);
    }

    [Fact]
    public void VideoWallGroupSendsItsOneCharacterGroupAndTransmitter()
    {
        Elnezo();
        // The two-character "AB" arrives as group "A" in the command.
        Type("ACM200 VIDEOWALL 2", "ACM200 VIDEOWALLTRANSMITTER 4", "ACM200 VIDEOWALLGROUP AB");
        Assert.Equal(new[] { "VW 2 C 0 G A FR 4" }, Commands);
    }

    [Fact]
    public void CustomCommandReachesTheControllerAsItStands()
    {
        Elnezo();
        Type("ACM200 CUSTOMCOMMAND OUT 1 FR 2");
        Assert.Equal(new[] { "OUT 1 FR 2" }, Commands);
    }

    [Fact]
    public void GuestModeActiveFollowsReceiversAndTransmitters()
    {
        Elnezo();
        Receiver(7);
        Transmitter(8);
        Type("RX7 GUESTRECIEVERSTART 1");
        Assert.Contains("ACM200 GUESTMODEACTIVE = 1", Lines);
        Type("TX8 GUESTTRANSMITTERSTOP 1");
        Assert.Contains("ACM200 GUESTMODEACTIVE = 0", Lines);
    }
}
